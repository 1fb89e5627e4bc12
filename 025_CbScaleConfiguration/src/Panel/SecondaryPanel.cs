/*
 * Runs a settings panel for a secondary scale: three decimal capacity boxes and graduation and
 * unit combo boxes, each bound by name to a PARAM_2_* parameter. The constructor builds the layout
 * and fills both combo lists, InitKeyboard attaches a virtual keyboard to the capacity boxes, and
 * Init sets which fields are editable from a fields code and the legal-instrument flag. Editing
 * the main capacity box then turns the two combos on or off again, so its state can override what
 * Init set.
 */
namespace CbScaleConfiguration.Panel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Renvaren.UIElements;
    using CbWeightViewer;
    using DorteTor.AdvUIControls;


    /// <summary>
    /// Panel for secondary scale object settings
    /// </summary>
    internal class SecondaryPanel : UIUserPanel
    {
        //  Other variable
        #region private Fields

        /// <summary>
        /// IContainer component
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion


        /// <summary>
        /// Initialize virtual keyboard
        /// </summary>
        /// <param name="pKey">Virtual keyboard</param>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            // The same keyboard instance serves all three capacity boxes; the combos get none and
            // are created with IsFocusable false.
            pTxt2Max.SetVirtualKeyboard(pKey);
            pTxt2Max2.SetVirtualKeyboard(pKey);
            pTxt2Max1.SetVirtualKeyboard(pKey);
        } //  End InitKeyboard()

        /// <summary>
        /// Constructor
        /// </summary>
        public SecondaryPanel()
        {
            // InitializeComponent must run first because it creates the combos that StringData is
            // assigned to. The graduation list keeps pairs such as "0.010" and "0.01" as separate
            // string entries.
            this.InitializeComponent();
            //  fill combo box with kg like unit of mass
            pCombo2_DD.StringData = new string[] {"0.001", "0.002", "0.005", "0.010", "0.020", 
                                                  "0.050", "0.01", "0.02", "0.05", "0.1",
                                                  "0.2", "0.5", "1", "2", "5",
                                                  "10", "20", "50", "100", "200"};
            // " g" and " t" carry a leading space, so as strings they differ from "g" and "t".
            pCombo2_UM.StringData = new string[] {"kg", " g", " t", "lb", "oz", "tn" };
        }//  End SecondaryPanel()
        
        /// <summary>
        /// Initialize panel based on number of indicator fields
        /// </summary>
        /// <param name="fields">Means of division on panel</param>
        public void Init(string fields)
        {
            // Read on each call, so the flag's current value decides; when it is true, graduation,
            // unit and the extra capacity boxes all stay disabled.
            bool MetMode = MetroVersionManager.IsLegalInstrument;
            //  [Only Metrology]. If the value is set to 0
            //  the mentioned parameters are not to be formatted and controlled
            pCombo2_DD.Enabled = !MetMode;
            pCombo2_UM.Enabled = !MetMode;

            //  If value of this box is set to 0 then
            //  MAX1, MAX2 are not to be formatted and controlled.
            switch (fields)
            {
                // A code of "1" disables both extra capacity boxes whatever the mode.
                case "1":
                    this.pTxt2Max1.Enabled = false;
                    this.pTxt2Max2.Enabled = false;
                    break;
                // Two-range codes open only MAX1, and only outside legal-instrument mode.
                case "2MD":
                case "2ME":
                    this.pTxt2Max1.Enabled = !MetMode;
                    this.pTxt2Max2.Enabled = false;
                    break;
                // Three-range codes open MAX1 and MAX2 outside legal-instrument mode. Any code not
                // listed leaves both boxes as they were.
                case "3ME":
                case "3MD":
                    this.pTxt2Max1.Enabled = !MetMode;
                    this.pTxt2Max2.Enabled = !MetMode;
                    break;
            }// switch
        }//  End of Init()

        /// <summary>
        /// Manage events MAX field is contain unput text if contain enable combobox to DD an Um
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void pTxt2Max_TextChanged(object sender, EventArgs e)
        {
            // Convert.ToDecimal throws on text that is not a decimal or is out of range; the empty
            // catch then leaves the combos unchanged.
            try
            {
                //  [Only Metrology].
                //  If 0 then Specify the weighing capacity is not to be formatted and controlled.
                bool MetMode = MetroVersionManager.IsLegalInstrument;
                // Empty text, for example after the clear button, returns early and keeps the
                // combos' current state.
                if (string.IsNullOrEmpty(this.pTxt2Max.Text))
                {
                    return;
                }
                // The text is parsed with the current culture; "150" enables the combos unless
                // legal-instrument mode is on.
                if (Convert.ToDecimal(this.pTxt2Max.Text) > 0)
                {
                    this.pCombo2_DD.Enabled = !MetMode;
                    this.pCombo2_UM.Enabled = !MetMode;
                }
                else
                {
                    // A capacity of "0" disables both combos in either mode.
                    this.pCombo2_DD.Enabled = false;
                    this.pCombo2_UM.Enabled = false;
                }
            }
            catch
            {
                //no action
            }
        }//  End of pTxt2Max_TextChanged()
        #region Component Designer generated code
        /// <summary>
        /// Clean the resource that is used
        /// </summary>
        /// <param name="disposing">Is dipose resource</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base class releases its own resources in both cases.
            base.Dispose(disposing);
        }//  End of Dispose()

        /// <summary>
        /// Resource for designer
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecondaryPanel));
            this.pGridSecondary = new Renvaren.UIElements.UIGridPanel();
            this.pLbl2MAX = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxt2Max = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pLbl2MAX1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxt2Max1 = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.pLbl2Max2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxt2Max2 = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton6 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblDDSec = new DorteTor.AdvUIControls.AdvUILabel();
            this.pCombo2_DD = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblUm = new DorteTor.AdvUIControls.AdvUILabel();
            this.pCombo2_UM = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // pGridSecondary
            // 
            this.pGridSecondary.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridSecondary.Children.Add(this.pLbl2MAX, 0, 0);
            this.pGridSecondary.Children.Add(this.pTxt2Max, 1, 0);
            this.pGridSecondary.Children.Add(this.pLbl2MAX1, 0, 1);
            this.pGridSecondary.Children.Add(this.pTxt2Max1, 1, 1);
            this.pGridSecondary.Children.Add(this.pLbl2Max2, 0, 2);
            this.pGridSecondary.Children.Add(this.pTxt2Max2, 1, 2);
            this.pGridSecondary.Children.Add(this.pLblDDSec, 0, 3);
            this.pGridSecondary.Children.Add(this.pCombo2_DD, 1, 3);
            this.pGridSecondary.Children.Add(this.pLblUm, 0, 4);
            this.pGridSecondary.Children.Add(this.pCombo2_UM, 1, 4);
            this.pGridSecondary.Columns.Add(new Renvaren.UIElements.GridLinePosition(110, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSecondary.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSecondary.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 5, 630, 430);
            this.pGridSecondary.Name = "pGridSecondary";
            this.pGridSecondary.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSecondary.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSecondary.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSecondary.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSecondary.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // pLbl2MAX
            // 
            this.pLbl2MAX.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLbl2MAX.Name = "pLbl2MAX";
            this.pLbl2MAX.TabIndex = 4;
            resources.ApplyResources(this.pLbl2MAX, "pLbl2MAX");
            this.pLbl2MAX.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxt2Max
            // 
            this.pTxt2Max.Buttons.Add(this.uiTextBoxButton3);
            this.pTxt2Max.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_2_MAX", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxt2Max.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxt2Max.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pTxt2Max.MaxLength = 15;
            this.pTxt2Max.MinValue = 0;
            this.pTxt2Max.Name = "pTxt2Max";
            this.pTxt2Max.TabIndex = 5;
            this.pTxt2Max.TextChanged += new System.EventHandler(this.pTxt2Max_TextChanged);
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // pLbl2MAX1
            // 
            this.pLbl2MAX1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLbl2MAX1.Name = "pLbl2MAX1";
            this.pLbl2MAX1.TabIndex = 8;
            resources.ApplyResources(this.pLbl2MAX1, "pLbl2MAX1");
            this.pLbl2MAX1.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxt2Max1
            // 
            this.pTxt2Max1.Buttons.Add(this.uiTextBoxButton5);
            this.pTxt2Max1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_2_MAX1", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxt2Max1.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxt2Max1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pTxt2Max1.MaxLength = 15;
            this.pTxt2Max1.MinValue = 0;
            this.pTxt2Max1.Name = "pTxt2Max1";
            this.pTxt2Max1.TabIndex = 9;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // pLbl2Max2
            // 
            this.pLbl2Max2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLbl2Max2.Name = "pLbl2Max2";
            this.pLbl2Max2.TabIndex = 8;
            resources.ApplyResources(this.pLbl2Max2, "pLbl2Max2");
            this.pLbl2Max2.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxt2Max2
            // 
            this.pTxt2Max2.Buttons.Add(this.uiTextBoxButton6);
            this.pTxt2Max2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_2_MAX2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxt2Max2.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxt2Max2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pTxt2Max2.MaxLength = 15;
            this.pTxt2Max2.MinValue = 0;
            this.pTxt2Max2.Name = "pTxt2Max2";
            this.pTxt2Max2.TabIndex = 9;
            // 
            // uiTextBoxButton6
            // 
            this.uiTextBoxButton6.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton6.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.BorderThickness = 0;
            this.uiTextBoxButton6.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton6.Name = "uiTextBoxButton6";
            this.uiTextBoxButton6.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton6.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton6.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnFocus;
            // 
            // pLblDDSec
            // 
            this.pLblDDSec.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblDDSec.Name = "pLblDDSec";
            this.pLblDDSec.TabIndex = 8;
            resources.ApplyResources(this.pLblDDSec, "pLblDDSec");
            this.pLblDDSec.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pCombo2_DD
            // 
            this.pCombo2_DD.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_2_DD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pCombo2_DD.IsFocusable = false;
            this.pCombo2_DD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pCombo2_DD.Name = "pCombo2_DD";
            this.pCombo2_DD.TabIndex = 1;
            // 
            // pLblUm
            // 
            this.pLblUm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblUm.Name = "pLblUm";
            this.pLblUm.TabIndex = 2;
            resources.ApplyResources(this.pLblUm, "pLblUm");
            this.pLblUm.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pCombo2_UM
            // 
            this.pCombo2_UM.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_2_UNITM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pCombo2_UM.IsFocusable = false;
            this.pCombo2_UM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pCombo2_UM.Name = "pCombo2_UM";
            this.pCombo2_UM.TabIndex = 3;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // SecondaryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pGridSecondary);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }

        /// <summary>
        /// Grid panel with secondary scale settings
        /// </summary>
        private Renvaren.UIElements.UIGridPanel pGridSecondary;

        /// <summary>
        /// Label for secondary scale MAXC copacity
        /// </summary>
        private DorteTor.AdvUIControls.AdvUILabel pLbl2MAX;

        /// <summary>
        /// Textbox for secondary scale MAXC copacity
        /// </summary>
        private DorteTor.AdvUIControls.AdvUITextBox pTxt2Max;

        /// <summary>
        /// Textbox for secondary scale MAXC copacity buttons
        /// </summary>
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;

        /// <summary>
        /// Label for secondary scale MAX1 copacity
        /// </summary>
        private DorteTor.AdvUIControls.AdvUILabel pLbl2MAX1;

        /// <summary>
        /// Textbox for secondary scale MAX1 copacity
        /// </summary>
        private DorteTor.AdvUIControls.AdvUITextBox pTxt2Max1;

        /// <summary>
        /// Textbox for secondary scale MAX1 copacity buttons
        /// </summary>
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton5;

        /// <summary>
        /// Label for secondary seale MAX2 copacity
        /// </summary>
        private DorteTor.AdvUIControls.AdvUILabel pLbl2Max2;

        /// <summary>
        /// Textbox for secondary seale MAX2 copacity
        /// </summary>
        private DorteTor.AdvUIControls.AdvUITextBox pTxt2Max2;

        /// <summary>
        /// Textbox for secondary seale MAX2 copacity buttons
        /// </summary>
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton6;

        /// <summary>
        /// Label for secondary seale graduation
        /// </summary>
        private DorteTor.AdvUIControls.AdvUILabel pLblDDSec;

        /// <summary>
        /// Combobox for secondary scale graduation
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIComboBox pCombo2_DD;

        /// <summary>
        /// Label for secondary scale unit measure
        /// </summary>
        private DorteTor.AdvUIControls.AdvUILabel pLblUm;

        /// <summary>
        /// Combobox for secondary scale unit measure
        /// </summary>
        private DorteTor.AdvUIControls.AdvUIComboBox pCombo2_UM;

        /// <summary>
        /// Panel title
        /// </summary>
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        #endregion
    }
}
