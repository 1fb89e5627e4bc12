/*
 * Edits a scale's field setup: a fixed choice of field modes, two decimal capacities, an integer
 * external feed value and a manual switch, each bound by name to a PARAM_ key. Selection changes
 * are ignored until Init is called. After that, every change re-applies which inputs are enabled,
 * based on the chosen mode and whether the instrument is legal. InitKeyboard must be called
 * separately to attach a virtual keyboard to the three text boxes.
 */
using System;
using System.Drawing;

using Renvaren.UIElements;
using DorteTor.AdvUIControls;
using CbScaleCommunication;
using CbWeightViewer;
using Log;

namespace CbScaleConfiguration.Panel
{
    internal class FieldsPanel : UIUserPanel
    {
        /// <summary>
        /// False until Init runs; until then pComboFileds_SelectedItemChanged returns at once.
        /// </summary>
        private bool pInit;

        /// <summary>Champ requis du concepteur.</summary>
        private System.ComponentModel.IContainer components;
        private UIGridPanel pGridFields;
        private AdvUILabel pLblFields;
        private AdvUIComboBox pComboFileds;
        private AdvUILabel pLblField1Capacity;
        private AdvUITextBox pTxtFiled1Capacity;
        private UITextBoxButton uiTextBoxButton9;
        private AdvUILabel pLblField2Capacity;
        private AdvUITextBox pTxtFiled2Capacity;
        private UITextBoxButton uiTextBoxButton10;
        private AdvUILabel pLblW1ExtFeed;
        private AdvUITextBox pTxtW1ExtFeed;
        private UITextBoxButton uiTextBoxButton11;
        private AdvUILabel pLblMEMan;
        private AdvUISwitchButton pSwitchMEMan;
        public AdvUICaption pLblTitle;

        public FieldsPanel()
        {
            InitializeComponent();

            // These five strings are the only values the switch in
            // pComboFileds_SelectedItemChanged recognises.
            pComboFileds.StringData = new string[] { "1", "2MD", "2ME", "3MD", "3ME" };
            pSwitchMEMan.DataBindings.Add(new ElementBinding("Checked", "PARAM_MEMANUAL_BOOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
        }

        public void Init()
        {
            pInit = true;
            // Called with null arguments, which the handler never reads, to apply enabling for the
            // value already selected.
            this.pComboFileds_SelectedItemChanged(null, null);
        }

        /// <summary>
        /// Affectation du clavier virtuel aux zones de saisie
        /// </summary>
        /// <param name="pKey">Clavier virtuel</param>
        public void InitKeyboard(AdvKeyboard pKey)
        {
            // The switch button is not given the keyboard; only the three text boxes take typed
            // input.
            pTxtW1ExtFeed.SetVirtualKeyboard(pKey);
            pTxtFiled1Capacity.SetVirtualKeyboard(pKey);
            pTxtFiled2Capacity.SetVirtualKeyboard(pKey);
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldsPanel));
            this.pGridFields = new Renvaren.UIElements.UIGridPanel();
            this.pLblFields = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboFileds = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblField1Capacity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtFiled1Capacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton9 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblField2Capacity = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtFiled2Capacity = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton10 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblW1ExtFeed = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtW1ExtFeed = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton11 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblMEMan = new DorteTor.AdvUIControls.AdvUILabel();
            this.pSwitchMEMan = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // pGridFields
            // 
            this.pGridFields.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridFields.Children.Add(this.pLblFields, 0, 0);
            this.pGridFields.Children.Add(this.pComboFileds, 1, 0);
            this.pGridFields.Children.Add(this.pLblField1Capacity, 0, 1);
            this.pGridFields.Children.Add(this.pTxtFiled1Capacity, 1, 1);
            this.pGridFields.Children.Add(this.pLblField2Capacity, 0, 2);
            this.pGridFields.Children.Add(this.pTxtFiled2Capacity, 1, 2);
            this.pGridFields.Children.Add(this.pLblW1ExtFeed, 0, 3);
            this.pGridFields.Children.Add(this.pTxtW1ExtFeed, 1, 3);
            this.pGridFields.Children.Add(this.pLblMEMan, 0, 4);
            this.pGridFields.Children.Add(this.pSwitchMEMan, 1, 4);
            this.pGridFields.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFields.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFields.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 5, 630, 430);
            this.pGridFields.Name = "pGridFields";
            this.pGridFields.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFields.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFields.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFields.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridFields.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            // 
            // pLblFields
            // 
            this.pLblFields.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblFields.Name = "pLblFields";
            this.pLblFields.TabIndex = 6;
            resources.ApplyResources(this.pLblFields, "pLblFields");
            // 
            // pComboFileds
            // 
            this.pComboFileds.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_N_RANG", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboFileds.IsFocusable = false;
            this.pComboFileds.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pComboFileds.Name = "pComboFileds";
            this.pComboFileds.TabIndex = 7;
            this.pComboFileds.SelectedItemChanged += new System.EventHandler(this.pComboFileds_SelectedItemChanged);
            // 
            // pLblField1Capacity
            // 
            this.pLblField1Capacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblField1Capacity.Name = "pLblField1Capacity";
            this.pLblField1Capacity.TabIndex = 10;
            resources.ApplyResources(this.pLblField1Capacity, "pLblField1Capacity");
            // 
            // pTxtFiled1Capacity
            // 
            this.pTxtFiled1Capacity.Buttons.Add(this.uiTextBoxButton9);
            this.pTxtFiled1Capacity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX1", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtFiled1Capacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtFiled1Capacity.DefaultText = "0";
            this.pTxtFiled1Capacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pTxtFiled1Capacity.MaxLength = 15;
            this.pTxtFiled1Capacity.MinValue = 0;
            this.pTxtFiled1Capacity.Name = "pTxtFiled1Capacity";
            this.pTxtFiled1Capacity.TabIndex = 11;
            // 
            // uiTextBoxButton9
            // 
            this.uiTextBoxButton9.Action = Renvaren.UIElements.TextBoxAction.SelectValue;
            this.uiTextBoxButton9.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton9.BorderThickness = 0;
            this.uiTextBoxButton9.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton9.Name = "uiTextBoxButton9";
            this.uiTextBoxButton9.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton9.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton9.StateIcon = Renvaren.UIElements.StateIcon.No;
            this.uiTextBoxButton9.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;
            // 
            // pLblField2Capacity
            // 
            this.pLblField2Capacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblField2Capacity.Name = "pLblField2Capacity";
            this.pLblField2Capacity.TabIndex = 12;
            resources.ApplyResources(this.pLblField2Capacity, "pLblField2Capacity");
            // 
            // pTxtFiled2Capacity
            // 
            this.pTxtFiled2Capacity.Buttons.Add(this.uiTextBoxButton10);
            this.pTxtFiled2Capacity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_MAX2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtFiled2Capacity.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            this.pTxtFiled2Capacity.DefaultText = "0";
            this.pTxtFiled2Capacity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pTxtFiled2Capacity.MaxLength = 15;
            this.pTxtFiled2Capacity.MinValue = 0;
            this.pTxtFiled2Capacity.Name = "pTxtFiled2Capacity";
            this.pTxtFiled2Capacity.TabIndex = 11;
            // 
            // uiTextBoxButton10
            // 
            this.uiTextBoxButton10.Action = Renvaren.UIElements.TextBoxAction.SelectValue;
            this.uiTextBoxButton10.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton10.BorderThickness = 0;
            this.uiTextBoxButton10.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton10.Name = "uiTextBoxButton10";
            this.uiTextBoxButton10.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton10.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton10.StateIcon = Renvaren.UIElements.StateIcon.No;
            this.uiTextBoxButton10.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;
            // 
            // pLblW1ExtFeed
            // 
            this.pLblW1ExtFeed.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblW1ExtFeed.Name = "pLblW1ExtFeed";
            this.pLblW1ExtFeed.TabIndex = 12;
            resources.ApplyResources(this.pLblW1ExtFeed, "pLblW1ExtFeed");
            // 
            // pTxtW1ExtFeed
            // 
            this.pTxtW1ExtFeed.Buttons.Add(this.uiTextBoxButton11);
            this.pTxtW1ExtFeed.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NCAM1EST", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtW1ExtFeed.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtW1ExtFeed.DefaultText = "0";
            this.pTxtW1ExtFeed.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 290, 76);
            this.pTxtW1ExtFeed.MaxLength = 3;
            this.pTxtW1ExtFeed.MaxValue = 255;
            this.pTxtW1ExtFeed.MinValue = 0;
            this.pTxtW1ExtFeed.Name = "pTxtW1ExtFeed";
            this.pTxtW1ExtFeed.TabIndex = 11;
            // 
            // uiTextBoxButton11
            // 
            this.uiTextBoxButton11.Action = Renvaren.UIElements.TextBoxAction.SelectValue;
            this.uiTextBoxButton11.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton11.BorderThickness = 0;
            this.uiTextBoxButton11.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton11.Name = "uiTextBoxButton11";
            this.uiTextBoxButton11.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton11.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton11.StateIcon = Renvaren.UIElements.StateIcon.No;
            this.uiTextBoxButton11.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;
            // 
            // pLblMEMan
            // 
            this.pLblMEMan.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 320, 76);
            this.pLblMEMan.Name = "pLblMEMan";
            this.pLblMEMan.TabIndex = 12;
            resources.ApplyResources(this.pLblMEMan, "pLblMEMan");
            // 
            // pSwitchMEMan
            // 
            this.pSwitchMEMan.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 75, 24);
            this.pSwitchMEMan.Name = "pSwitchMEMan";
            this.pSwitchMEMan.TabIndex = 13;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // FieldsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pGridFields);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }

        #endregion

        #region Callback

        private void pComboFileds_SelectedItemChanged(object sender, EventArgs e)
        {
            if (!this.pInit)
                return;
            bool legalInstrument = CbWeightViewer.MetroVersionManager.IsLegalInstrument;
            // On a legal instrument the mode selector and every input it governs are locked. For
            // example, legal with "3ME" disables the combo and all three text boxes, while
            // non-legal "2MD" enables capacity 1 and the external feed but keeps capacity 2
            // disabled.
            this.pComboFileds.Enabled = !legalInstrument;
            string text;
            // Any text outside the five listed modes matches no case and leaves the enabled states
            // as they were.
            switch (text = this.pComboFileds.Text)
            {
                // Mode "1" disables all three text boxes regardless of the legal state.
                case "1":
                    this.pTxtFiled1Capacity.Enabled = false;
                    this.pTxtFiled2Capacity.Enabled = false;
                    this.pTxtW1ExtFeed.Enabled = false;
                    break;
                case "2MD":
                case "2ME":
                    this.pTxtFiled1Capacity.Enabled = !legalInstrument;
                    this.pTxtFiled2Capacity.Enabled = false;
                    this.pTxtW1ExtFeed.Enabled = !legalInstrument;
                    break;
                case "3ME":
                case "3MD":
                    this.pTxtFiled1Capacity.Enabled = !legalInstrument;
                    this.pTxtFiled2Capacity.Enabled = !legalInstrument;
                    this.pTxtW1ExtFeed.Enabled = !legalInstrument;
                    break;
            }
        }

        #endregion


    }
}
