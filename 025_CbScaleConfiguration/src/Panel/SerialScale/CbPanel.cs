/*
 * Builds a settings panel whose pComboUM, pComboDD and pComboPort combo boxes each bind
 * SelectedItem to a named parameter (PARAM_UNITM, PARAM_DD, PARAM_PORT). The constructor fixes the
 * UM and DD choice lists, while Init must be called to fill the port list and add the port
 * binding. Init also disables all three combos when MetroVersionManager.IsLegalInstrument is true.
 */
using System.Windows.Forms;
using CbHardwareConfiguration;
using DorteTor;
using DorteTor.AdvUIControls;
using CbWeightViewer;
using Renvaren.UIElements;

namespace CbScaleConfiguration.Panel.SerialScale
{
    class CbPanel : Renvaren.UIElements.UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel pGridFeautures;
        private AdvUILabel pLblDD;
        private AdvUIComboBox pComboDD;
        private AdvUILabel pLblUM;
        private AdvUIComboBox pComboUM;
        private AdvUILabel pLblPort;
        private AdvUIComboBox pComboPort;
        public AdvUICaption pLblTitle;
        /// <summary>
        /// Set by the first Init call, so later calls refill ports without binding PARAM_PORT
        /// twice.
        /// </summary>
        private bool portBindingAdded;

        public CbPanel()
        {
            InitializeComponent();

            pComboUM.StringData = new string[] { "kg", " g", " t", "lb", "oz", "tn" };
            pComboDD.StringData = new string[] { "0.001", "0.002", "0.005", "0.010", "0.020", "0.050", "0.01",
                "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10", "20", "50", "100", "200" };
        }

        public void Init()
        {
            // Rebuilt on every Init call, listing only ports found at that moment.
            pComboPort.StringData = Command.GetCOMList().ToArray();

            if (!portBindingAdded)
            {
                pComboPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_PORT",
                        DataSourceUpdateMode.OnPropertyChanged, false));
                portBindingAdded = true;
            }

            bool isMetrology = MetroVersionManager.IsLegalInstrument;
            this.pComboPort.Enabled = !isMetrology;
            this.pComboUM.Enabled = !isMetrology;
            this.pComboDD.Enabled = !isMetrology;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }






        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CbPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pGridFeautures = new Renvaren.UIElements.UIGridPanel();
            this.pLblDD = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDD = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblUM = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboUM = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblPort = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboPort = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridFeautures, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.TabIndex = 1;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pGridFeautures
            // 
            this.pGridFeautures.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridFeautures.Children.Add(this.pLblDD, 0, 1);
            this.pGridFeautures.Children.Add(this.pComboDD, 1, 1);
            this.pGridFeautures.Children.Add(this.pLblUM, 0, 0);
            this.pGridFeautures.Children.Add(this.pComboUM, 1, 0);
            this.pGridFeautures.Children.Add(this.pLblPort, 0, 2);
            this.pGridFeautures.Children.Add(this.pComboPort, 1, 2);
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 440);
            this.pGridFeautures.Name = "pGridFeautures";
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridFeautures.TabIndex = 1;
            // 
            // pLblDD
            // 
            this.pLblDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 325, 63);
            this.pLblDD.Name = "pLblDD";
            resources.ApplyResources(this.pLblDD, "pLblDD");
            this.pLblDD.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pComboDD
            // 
            this.pComboDD.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_DD",
                                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDD.IsFocusable = false;
            this.pComboDD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 294, 63);
            this.pComboDD.Name = "pComboDD";
            this.pComboDD.TabIndex = 1;
            // 
            // pLblUM
            // 
            this.pLblUM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 325, 63);
            this.pLblUM.Name = "pLblUM";
            this.pLblUM.TabIndex = 2;
            resources.ApplyResources(this.pLblUM, "pLblUM");
            this.pLblUM.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pComboUM
            // 
            this.pComboUM.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_UNITM",
                    System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboUM.IsFocusable = false;
            this.pComboUM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 294, 63);
            this.pComboUM.Name = "pComboUM";
            this.pComboUM.TabIndex = 3;
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 325, 63);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 4;
            resources.ApplyResources(this.pLblPort, "pLblPort");
            this.pLblPort.TextAlignment = Renvaren.Drawing.Alignment.VCenterLeft;
            // 
            // pComboPort
            // 
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 294, 63);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            // 
            // CbPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }
    }
}
