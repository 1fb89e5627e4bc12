/*
 * Shows the latest good weighing record on a themed panel: its ID, its time string, and net and
 * tare values in two scale columns. The constructor builds the layout, loads localized label
 * texts, applies theme colours and subscribes to the static colour-set event, which Dispose
 * unsubscribes. Callers run Init to choose which scale tags and which second column are visible.
 * They then call Update for each record, which moves to the UI thread, resets the values through
 * clear and writes each weight through scriviPeso.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AdvUIControls.Drawing;
using Renvaren.Drawing;
using Renvaren.UIElements;
using TransmissionManager.Localization;
using ScaleDefinition;
using CbScale;

namespace Transmissions.Components
{
    public class EvdelixViewer : UIUserPanel, IEvdelixViewer
    {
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
        private AdvUIControls.AdvUILabel txtDataEvdelix;

        /// <summary>
        /// Gates all theming: while false, initColors and the colour-set handler leave the current
        /// colours alone.
        /// </summary>
        private bool pAutoColors = true;

        public EvdelixViewer()
        {
            this.InitializeComponent();
            this.initResources();
            this.initColors();

            // The static event keeps a reference to this control until Dispose removes the
            // handler.
            ColorSet.CurrentColorSetChanged += new EventHandler(this.currentColorSetChanged);
        }

        private void initResources()
        {
            lblBilancia1Peso.Text = Resource.lblScaleA;
            lblBilancia1Tara.Text = Resource.lblScaleA;

            lblBilancia2Peso.Text = Resource.lblScaleB;
            lblBilancia2Tara.Text = Resource.lblScaleB;

            lblCodiceEvdelix.Text = Resource.lblCodiceEvdelix;

            lblPeso1.Text = Resource.lblWeightText;
            lblPeso2.Text = Resource.lblWeightText;
            lblTara1.Text = Resource.lblTaraText;
            lblTara2.Text = Resource.lblTaraText;

            txtPeso1.Text = Resource.txtWeightValue;
            txtPeso2.Text = Resource.txtWeightValue;
            txtTara1.Text = Resource.txtWeightValue;
            txtTara2.Text = Resource.txtWeightValue;

        }

        public void Init()
        {
            // The scale tag is shown only when more than one scale exists and "S" is either not a
            // valid name or is a TerminaleMulti. For example, with scales A and B and no S, the
            // "(A)" tags become visible.
            lblBilancia1Peso.Visible = ScaleDevice.ScaleList().Length > 1 && (!ScaleDevice.ValidName("S") || ScaleDevice.GetScaleType("S") == ScaleType.TerminaleMulti);
            lblBilancia1Tara.Visible = lblBilancia1Peso.Visible;
            // The B column follows the same S rule, but it also needs "B" to be a valid scale
            // name.
            uiGridPanelB.Visible = ScaleDevice.ValidName("B") && (!ScaleDevice.ValidName("S") || ScaleDevice.GetScaleType("S") == ScaleType.TerminaleMulti);
        }

        public void Update(ScaleDefinition.IMPPWeight evdelixWeight)
        {
            NewEVDELIXWeighing(evdelixWeight);
        }

        private void NewEVDELIXWeighing(ScaleDefinition.IMPPWeight evdelixWeight)
        {
            // Null records and records whose status is not Good are dropped, so the previous
            // values stay on screen.
            if ((evdelixWeight == null) || (evdelixWeight.Status != EVDELIXWeightStatus.Good)) return;

            // Invoke calls this method again on the UI thread, where the null/status check runs a
            // second time before the controls are touched.
            if (InvokeRequired)
            {
                Invoke(new TransmissionManager.TransmissionManager.NewEVDELIXWeighingEventHandler(this.NewEVDELIXWeighing), new object[] { evdelixWeight });
                return;
            }

            // Cancella
            this.clear();

            // The ID and time are written after clear, which does not touch these two labels.
            txtCodiceEvdelix.Text = Convert.ToString(evdelixWeight.ID);
            txtDataEvdelix.Text = evdelixWeight.TimeString;

            // Counter says how many WeightN entries are written, in order, so a later entry for
            // the same scale overwrites an earlier one. For example, Counter 2 with Weight1 on A
            // and Weight2 on B fills both columns. A counter outside 1–4 writes nothing, so the
            // dashes from clear remain.
            switch (evdelixWeight.Counter)
            {
                case 1:
                    scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    break;
                case 2:
                    scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    scriviPeso(evdelixWeight.Weight2.Scale, evdelixWeight.Weight2.Net, evdelixWeight.Weight2.Tare);
                    break;
                case 3:
                    scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    scriviPeso(evdelixWeight.Weight2.Scale, evdelixWeight.Weight2.Net, evdelixWeight.Weight2.Tare);
                    scriviPeso(evdelixWeight.Weight3.Scale, evdelixWeight.Weight3.Net, evdelixWeight.Weight3.Tare);
                    break;
                case 4:
                    scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    scriviPeso(evdelixWeight.Weight2.Scale, evdelixWeight.Weight2.Net, evdelixWeight.Weight2.Tare);
                    scriviPeso(evdelixWeight.Weight3.Scale, evdelixWeight.Weight3.Net, evdelixWeight.Weight3.Tare);
                    scriviPeso(evdelixWeight.Weight4.Scale, evdelixWeight.Weight4.Net, evdelixWeight.Weight4.Tare);
                    break;
                default: // 0
                    break;
            }
        }

        public void ClearAllValue()
        {
            txtCodiceEvdelix.Text = string.Empty;
            txtDataEvdelix.Text = string.Empty;

            clear();
        }

        private void clear()
        {
            // Puts back the same dash placeholder the designer sets at start-up.
            txtPeso1.Text = txtTara1.Text = txtPeso2.Text = txtTara2.Text = "--------";

            // In Terminale9213 mode scriviPeso writes the scale name into the visible tags, so
            // they are blanked here to avoid a stale name.
            if (ScaleDevice.ValidName("S") && ScaleDevice.GetScaleType("S") == ScaleType.Terminale9213)
            {
                if (lblBilancia1Peso.Visible) lblBilancia1Peso.Text = null;
                if (lblBilancia1Tara.Visible) lblBilancia1Tara.Text = null;
            }
        }

        private void scriviPeso(string scale, string net, string tare)
        {
            // In Terminale9213 mode every weight goes into the first column and the tag shows its
            // scale name. With weights from A and then B, the column ends up showing "(B)" and B's
            // values.
            if (ScaleDevice.ValidName("S") && ScaleDevice.GetScaleType("S") == ScaleType.Terminale9213)
            {
                lblBilancia1Peso.Text = "(" + scale + ")";
                lblBilancia1Peso.Visible = true;
                lblBilancia1Tara.Text = "(" + scale + ")";
                lblBilancia1Tara.Visible = true;
                txtPeso1.Text = net.Trim();
                txtTara1.Text = tare.Trim();
            }
            else
            {
                // Scales S and A share the first column. Any name other than S, A or B is ignored.
                switch (scale)
                {
                    case "S":
                    case "A":
                        txtPeso1.Text = net.Trim();
                        txtTara1.Text = tare.Trim();
                        break;
                    case "B":
                        txtPeso2.Text = net.Trim();
                        txtTara2.Text = tare.Trim();
                        break;
                }
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // Returns before the thread check, so no Invoke happens while theming is off.
            if (!this.pAutoColors) return;

            if (InvokeRequired)
            {
                Invoke(new EventHandler(this.currentColorSetChanged), new object[] { sender, e });
                return;
            }

            this.initColors();
        }

        public bool AutoColors
        {
            get { return this.pAutoColors; }
            // Setting true reapplies the theme at once. Setting false keeps whatever colours are
            // current.
            set { this.pAutoColors = value; this.initColors(); }
        }

        private void initColors()
        {
            if (this.pAutoColors)
            {
                BackColor = ColorSet.ThemeCardColor;

                ForeColor = ColorSet.ThemeTextColor;
                DisabledForeColor = ColorSet.ThemeDisabledColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added in the constructor.
            ColorSet.CurrentColorSetChanged -= new EventHandler(this.currentColorSetChanged);

            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an outer grid with a 50-pixel header row and an auto row. The ID label and its
        /// caption share header cell (0,0), and the time string sits in the next cell. The lower
        /// row holds panels A and B side by side, each with caption, scale tag and value columns.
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
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 622, 154);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            // 
            // uiGridRow1
            // 
            this.uiGridRow1.Children.Add(this.uiGridPanelA, 0, 0);
            this.uiGridRow1.Children.Add(this.uiGridPanelB, 1, 0);
            this.uiGridRow1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridRow1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridRow1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 622, 104);
            this.uiGridRow1.Name = "uiGridRow1";
            this.uiGridRow1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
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
            this.uiGridPanelA.Columns.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelA.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelA.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 104);
            this.uiGridPanelA.Name = "uiGridPanelA";
            this.uiGridPanelA.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelA.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelA.TabIndex = 1;
            // 
            // lblPeso1
            // 
            this.lblPeso1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 52);
            this.lblPeso1.Name = "lblPeso1";
            this.lblPeso1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblPeso1.Text = "Weight:";
            // 
            // lblTara1
            // 
            this.lblTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 52);
            this.lblTara1.Name = "lblTara1";
            this.lblTara1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblTara1.TabIndex = 1;
            this.lblTara1.Text = "Tare:";
            // 
            // lblBilancia1Peso
            // 
            this.lblBilancia1Peso.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 52);
            this.lblBilancia1Peso.Name = "lblBilancia1Peso";
            this.lblBilancia1Peso.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia1Peso.TabIndex = 2;
            this.lblBilancia1Peso.Text = "(A)";
            // 
            // lblBilancia1Tara
            // 
            this.lblBilancia1Tara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 52);
            this.lblBilancia1Tara.Name = "lblBilancia1Tara";
            this.lblBilancia1Tara.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia1Tara.TabIndex = 3;
            this.lblBilancia1Tara.Text = "(A)";
            // 
            // txtPeso1
            // 
            this.txtPeso1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 141, 52);
            this.txtPeso1.Name = "txtPeso1";
            this.txtPeso1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtPeso1.TabIndex = 4;
            this.txtPeso1.Text = "--------";
            // 
            // txtTara1
            // 
            this.txtTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 141, 52);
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
            this.uiGridPanelB.Columns.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelB.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelB.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 104);
            this.uiGridPanelB.Name = "uiGridPanelB";
            this.uiGridPanelB.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelB.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelB.TabIndex = 2;
            // 
            // lblPeso2
            // 
            this.lblPeso2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 52);
            this.lblPeso2.Name = "lblPeso2";
            this.lblPeso2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblPeso2.Text = "Weight:";
            // 
            // lblTara2
            // 
            this.lblTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 52);
            this.lblTara2.Name = "lblTara2";
            this.lblTara2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblTara2.TabIndex = 1;
            this.lblTara2.Text = "Tare:";
            // 
            // lblBilancia2Peso
            // 
            this.lblBilancia2Peso.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 52);
            this.lblBilancia2Peso.Name = "lblBilancia2Peso";
            this.lblBilancia2Peso.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia2Peso.TabIndex = 2;
            this.lblBilancia2Peso.Text = "(B)";
            // 
            // lblBilancia2Tara
            // 
            this.lblBilancia2Tara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 52);
            this.lblBilancia2Tara.Name = "lblBilancia2Tara";
            this.lblBilancia2Tara.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia2Tara.TabIndex = 3;
            this.lblBilancia2Tara.Text = "(B)";
            // 
            // txtPeso2
            // 
            this.txtPeso2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 141, 52);
            this.txtPeso2.Name = "txtPeso2";
            this.txtPeso2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtPeso2.TabIndex = 4;
            this.txtPeso2.Text = "--------";
            // 
            // txtTara2
            // 
            this.txtTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 141, 52);
            this.txtTara2.Name = "txtTara2";
            this.txtTara2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtTara2.TabIndex = 5;
            this.txtTara2.Text = "--------";
            // 
            // uiGridPanelEvdelix
            // 
            this.uiGridPanelEvdelix.Children.Add(this.lblCodiceEvdelix, 0, 0);
            this.uiGridPanelEvdelix.Children.Add(this.txtCodiceEvdelix, 0, 0);
            this.uiGridPanelEvdelix.Children.Add(this.txtDataEvdelix, 1, 0);
            this.uiGridPanelEvdelix.Columns.Add(new Renvaren.UIElements.GridLinePosition(210D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelEvdelix.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 622, 50);
            this.uiGridPanelEvdelix.Name = "uiGridPanelEvdelix";
            this.uiGridPanelEvdelix.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanelEvdelix.TabIndex = 4;
            // 
            // lblCodiceEvdelix
            // 
            this.lblCodiceEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 210, 50);
            this.lblCodiceEvdelix.Name = "lblCodiceEvdelix";
            this.lblCodiceEvdelix.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblCodiceEvdelix.Text = "Evdelix code:";
            // 
            // txtCodiceEvdelix
            // 
            this.txtCodiceEvdelix.Font = new Font("Roboto", 20F, System.Drawing.FontStyle.Bold);
            this.txtCodiceEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 210, 50);
            this.txtCodiceEvdelix.Name = "txtCodiceEvdelix";
            this.txtCodiceEvdelix.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtCodiceEvdelix.TabIndex = 1;
            this.txtCodiceEvdelix.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // txtDataEvdelix
            // 
            this.txtDataEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 412, 50);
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
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(628, 160);
            this.ResumeLayout();

        }

    }
}
