/*
 * Shows and edits the network printer settings for one named instance. The constructor builds the
 * form, replaces the designer label text with resource strings, and fills the three combo boxes.
 * The driver and color lists are fixed; the print driver list comes from the shared print
 * manager's driver names. Init must run before Save. Init loads the instance's record from the
 * repository and makes it the grid's data context, so the bound IP, port, driver, color and print
 * driver controls edit that object's param_ properties. Save hands that same object back to the
 * repository.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using SyneRia.ExtensionPoint;

namespace SyneRia.Configuration
{
	public class ConfigNetPrinterPanel : UIUserPanel
	{
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUICaption pLblTitle;
        private UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUILabel pLblPort;
        private AdvUIControls.AdvUITextBox pTxtPort;
        private UITextBoxButton uiTextBoxButton1;
        private UITextBoxButton uiTextBoxButton2;
        private UITextBoxButton uiTextBoxButton3;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUILabel pLblIP;
        private UITextBoxButton uiTextBoxButton5;
        private AdvUIControls.AdvUILabel pLblColor;
        private AdvUIControls.AdvUILabel pLblDriver;
        private AdvUIControls.AdvUIComboBox pComboDriver;
        private AdvUIControls.AdvUIComboBox pComboColor;
        private AdvUIControls.AdvUITextBox pTxtIP;
        private AdvUIControls.AdvUILabel pLblPrintDriver;
        private AdvUIControls.AdvUIComboBox pComboPrintDriver;


		#region Initialization


        /// <summary>
        /// Write-only. It attaches the same virtual keyboard to the IP and port text boxes only;
        /// the combo boxes get none.
        /// </summary>
        public AdvUIControls.AdvKeyboard Keyboard { 
            set { 
                this.pTxtPort.SetVirtualKeyboard(value);
                this.pTxtIP.SetVirtualKeyboard(value);
            }
        }

        /// <summary>
        /// Created once per panel; Init reads or creates records through it and Save writes through
        /// it.
        /// </summary>
        PluginSyneRia.DBStore.PluginSyneRia.ConfigNetPrinterRepository repository = new PluginSyneRia.DBStore.PluginSyneRia.ConfigNetPrinterRepository();

		public ConfigNetPrinterPanel()
		{
			// InitializeComponent must run before initResources and the DataSource assignments,
			// because it creates the controls they write to; in the other order they would hit
			// null fields.
			InitializeComponent();
            initResources();

            // Driver
            this.pComboDriver.DataSource = new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver[] {
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_CAN1, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_CAN1),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_CAN2, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_CAN2),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_CAN3, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_CAN3),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_HPPCL5, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_HPPCL5),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_HPPCL3, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_HPPCL3),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_AMT, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_AMT),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_EPS1, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_EPS1),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_EPS2, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_EPS2),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_EPS3, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_EPS3),                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_M1P, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_M1P),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_MP, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_MP),                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_MTE, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_MTE),                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_ON3, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_ON3),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_ON4, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_ON4),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_PJ1, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_PJ1),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_PJ2, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_PJ2),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_SPT, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_SPT),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver(PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_ZEB, PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.VAL_ZEB)
                };
            
            // Color
            this.pComboColor.DataSource = new PluginSyneRia.DBStore.PluginSyneRia.PrinterColor[] {
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterColor(PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.VAL_MONO, PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.VAL_MONO),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterColor(PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.VAL_3COL, PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.VAL_3COL),
                    new PluginSyneRia.DBStore.PluginSyneRia.PrinterColor(PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.VAL_4COL, PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.VAL_4COL),
                };
            
            // Print driver
            this.pComboPrintDriver.DataSource = DesignPatterns.Singleton<PrintManager>.Instance.DriversName;
		}

        /// <summary>
        /// Runs after the designer code, so these resource strings override the hard-coded designer
        /// texts.
        /// </summary>
        void initResources()
        {
            this.pLblColor.Text = SyneRia.Resource.Resource.pLblColor;
            this.pLblDriver.Text = SyneRia.Resource.Resource.pLblDriver;
            this.pLblIP.Text = SyneRia.Resource.Resource.pLblIP;
            this.pLblPort.Text = SyneRia.Resource.Resource.pLblPort;
            this.pLblPrintDriver.Text = SyneRia.Resource.Resource.pLblPrintDriver;
            this.pLblTitle.Text = SyneRia.Resource.Resource.pLblPrintDriver;
        }

        #endregion

        /// <summary>
        /// Each driver and color item is built with the same constant for both arguments.
        /// ValueMember "Value" maps the selection to the bound param_Driver and param_Color
        /// properties.
        /// </summary>
        internal void Init(string instance)
        {
            // The instance name is appended, not assigned. For a title "T" and instance "A" the
            // result is "T A", and calling Init again appends a second " A".
            pLblTitle.Text += " " + instance;
            var configs = repository.SelectByInstance(instance);
            if (configs == null || configs.Count == 0)
            {
                repository.Create(instance, "127.0.0.1", PluginSyneRia.DBStore.PluginSyneRia.PrinterDriver.Default, PluginSyneRia.DBStore.PluginSyneRia.PrinterColor.Default, 9100, "Default");
                configs = repository.SelectByInstance(instance);
            }

            // Only the first record is edited when the repository returns several for the
            // instance. The bindings use OnPropertyChanged, so edits reach this object as the
            // controls change, before Save is called.
            this.uiGridPanel1.DataContext = configs[0];
        }

        internal void Save()
        {
            // Saves whatever the controls have already written into the bound object; nothing is
            // read from the controls here. If Init was never called, the as-cast gives null and
            // null is passed to Update.
            repository.Update(uiGridPanel1.DataContext as PluginSyneRia.DBStore.PluginSyneRia.ConfigNetPrinter);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are freed only when disposing is true, that is, on an explicit
            // Dispose rather than finalization. base.Dispose runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblPort = new AdvUIControls.AdvUILabel();
            this.pTxtPort = new AdvUIControls.AdvUITextBox();
            this.pLblIP = new AdvUIControls.AdvUILabel();
            this.pLblColor = new AdvUIControls.AdvUILabel();
            this.pLblDriver = new AdvUIControls.AdvUILabel();
            this.pComboDriver = new AdvUIControls.AdvUIComboBox();
            this.pComboColor = new AdvUIControls.AdvUIComboBox();
            this.pTxtIP = new AdvUIControls.AdvUITextBox();
            this.pLblPrintDriver = new AdvUIControls.AdvUILabel();
            this.pComboPrintDriver = new AdvUIControls.AdvUIComboBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel1.Children.Add(this.pLblPort, 0, 1);
            this.uiGridPanel1.Children.Add(this.pTxtPort, 1, 1);
            this.uiGridPanel1.Children.Add(this.pLblIP, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLblColor, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblDriver, 0, 2);
            this.uiGridPanel1.Children.Add(this.pComboDriver, 1, 2);
            this.uiGridPanel1.Children.Add(this.pComboColor, 1, 3);
            this.uiGridPanel1.Children.Add(this.pTxtIP, 1, 0);
            this.uiGridPanel1.Children.Add(this.pLblPrintDriver, 0, 4);
            this.uiGridPanel1.Children.Add(this.pComboPrintDriver, 1, 4);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 40, 5, 5, 630, 435);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 1;
            this.pLblPort.Text = "Port";
            // 
            // pTxtPort
            // 
            this.pTxtPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPort.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pTxtPort.Name = "pTxtPort";
            this.pTxtPort.TabIndex = 5;
            // 
            // pLblIP
            // 
            this.pLblIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pLblIP.Name = "pLblIP";
            this.pLblIP.TabIndex = 12;
            this.pLblIP.Text = "IP Address";
            // 
            // pLblColor
            // 
            this.pLblColor.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pLblColor.Name = "pLblColor";
            this.pLblColor.TabIndex = 1;
            this.pLblColor.Text = "Color";
            // 
            // pLblDriver
            // 
            this.pLblDriver.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pLblDriver.Name = "pLblDriver";
            this.pLblDriver.TabIndex = 1;
            this.pLblDriver.Text = "Printer";
            // 
            // pComboDriver
            // 
            this.pComboDriver.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_Driver", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDriver.DisplayMember = "Translated";
            this.pComboDriver.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pComboDriver.Name = "pComboDriver";
            this.pComboDriver.TabIndex = 13;
            this.pComboDriver.ValueMember = "Value";
            // 
            // pComboColor
            // 
            this.pComboColor.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_Color", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboColor.DisplayMember = "Translated";
            this.pComboColor.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pComboColor.Name = "pComboColor";
            this.pComboColor.TabIndex = 13;
            this.pComboColor.ValueMember = "Value";
            // 
            // pTxtIP
            // 
            this.pTxtIP.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_IP", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pTxtIP.MaxLength = 15;
            this.pTxtIP.Name = "pTxtIP";
            this.pTxtIP.TabIndex = 5;
            // 
            // pLblPrintDriver
            // 
            this.pLblPrintDriver.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pLblPrintDriver.Name = "pLblPrintDriver";
            this.pLblPrintDriver.TabIndex = 1;
            this.pLblPrintDriver.Text = "Print driver";
            // 
            // pComboPrintDriver
            // 
            this.pComboPrintDriver.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "param_PrintDriver", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboPrintDriver.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 309, 81);
            this.pComboPrintDriver.Name = "pComboPrintDriver";
            this.pComboPrintDriver.TabIndex = 13;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.SmallX;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.SmallX;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.SmallX;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.SmallX;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.SmallX;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasText;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "NET AND PDF PRINTERS > NETWORK PRINTERS >";
            // 
            // ConfigNetPrinterPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pLblTitle);
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }
        #endregion

    }
}
