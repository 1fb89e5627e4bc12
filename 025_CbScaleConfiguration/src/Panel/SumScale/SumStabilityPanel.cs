/*
 * Edits a scale's stability and filter parameters through data bindings to combo boxes and numeric
 * text boxes. The constructor fills the fixed choice lists. Init then sets the scale as
 * DataContext, so each binding reads and writes its named PARAM_ property. Init also locks some
 * fields according to the legal-metrology flags and builds the filter list, which has an ADVANCED
 * entry only for A8155 scales. When the filter selection changes, the two numeric filter fields
 * are shown only while the scale's filter parameter equals "ADVANCED".
 */
using System;
using CbScaleConfiguration.Resource;

namespace CbScaleConfiguration.Panel.SumScale
{
    class SumStabilityPanel : Renvaren.UIElements.UIUserPanel
    {
        /// <summary>
        /// Scale set by Init. The filter handler reads it, so the handler relies on Init having run
        /// first.
        /// </summary>
        private CbScaleCommunication.Scale pScale;
        #region UI

        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean-up benutzte Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Renvaren.UIElements.UIGridPanel pGridStability;
        private DorteTor.AdvUIControls.AdvUILabel pLblDDStab;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboDDStab;
        private DorteTor.AdvUIControls.AdvUILabel pLblNCSTAB;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboNCSTAB;
        private DorteTor.AdvUIControls.AdvUILabel pLblFiltrd;
        private Renvaren.UIElements.UIGridPanel uiGridPanel7;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboFiltrd;
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private DorteTor.AdvUIControls.AdvUILabel pLblFilt_som;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtFilt_Som;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private DorteTor.AdvUIControls.AdvUILabel pLblFilt_Mon;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtFilt_Mon;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;


        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SumStabilityPanel));
            this.pGridStability = new Renvaren.UIElements.UIGridPanel();
            this.pLblDDStab = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDDStab = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblNCSTAB = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboNCSTAB = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblFiltrd = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanel7 = new Renvaren.UIElements.UIGridPanel();
            this.pComboFiltrd = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pLblFilt_som = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtFilt_Som = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblFilt_Mon = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtFilt_Mon = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.SuspendLayout();
            // 
            // pGridStability
            // 
            this.pGridStability.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridStability.Children.Add(this.pLblDDStab, 0, 0);
            this.pGridStability.Children.Add(this.pComboDDStab, 1, 0);
            this.pGridStability.Children.Add(this.pLblNCSTAB, 0, 1);
            this.pGridStability.Children.Add(this.pComboNCSTAB, 1, 1);
            this.pGridStability.Children.Add(this.pLblFiltrd, 0, 2);
            this.pGridStability.Children.Add(this.uiGridPanel7, 0, 9);
            this.pGridStability.Children.Add(this.pComboFiltrd, 1, 2);
            this.pGridStability.Children.Add(this.pLblFilt_som, 0, 3);
            this.pGridStability.Children.Add(this.pTxtFilt_Som, 1, 3);
            this.pGridStability.Children.Add(this.pLblFilt_Mon, 0, 4);
            this.pGridStability.Children.Add(this.pTxtFilt_Mon, 1, 4);
            this.pGridStability.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridStability.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // pGridStability.Layout
            // 
            this.pGridStability.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.pGridStability.Name = "pGridStability";
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // pLblDDStab
            // 
            // 
            // pLblDDStab.Layout
            // 
            this.pLblDDStab.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pLblDDStab.Name = "pLblDDStab";
            resources.ApplyResources(this.pLblDDStab, "pLblDDStab");
            this.pLblDDStab.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pComboDDStab
            // 
            this.pComboDDStab.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_DDSTAB", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDDStab.IsFocusable = false;
            // 
            // pComboDDStab.Layout
            // 
            this.pComboDDStab.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pComboDDStab.Name = "pComboDDStab";
            this.pComboDDStab.TabIndex = 1;
            // 
            // pLblNCSTAB
            // 
            // 
            // pLblNCSTAB.Layout
            // 
            this.pLblNCSTAB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pLblNCSTAB.Name = "pLblNCSTAB";
            this.pLblNCSTAB.TabIndex = 2;
            resources.ApplyResources(this.pLblNCSTAB, "pLblNCSTAB");
            this.pLblNCSTAB.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pComboNCSTAB
            // 
            this.pComboNCSTAB.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_NCSTAB", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboNCSTAB.DisplayMember = "Translated";
            this.pComboNCSTAB.IsFocusable = false;
            // 
            // pComboNCSTAB.Layout
            // 
            this.pComboNCSTAB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pComboNCSTAB.Name = "pComboNCSTAB";
            this.pComboNCSTAB.TabIndex = 3;
            this.pComboNCSTAB.ValueMember = "Value";
            // 
            // pLblFiltrd
            // 
            // 
            // pLblFiltrd.Layout
            // 
            this.pLblFiltrd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pLblFiltrd.Name = "pLblFiltrd";
            this.pLblFiltrd.TabIndex = 4;
            resources.ApplyResources(this.pLblFiltrd, "pLblFiltrd");
            this.pLblFiltrd.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiGridPanel7
            // 
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(110, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiGridPanel7.Layout
            // 
            this.uiGridPanel7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 288, 420);
            this.uiGridPanel7.Name = "uiGridPanel7";
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.TabIndex = 14;
            // 
            // pComboFiltrd
            // 
            this.pComboFiltrd.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_FILTRD", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboFiltrd.DisplayMember = "Translated";
            this.pComboFiltrd.IsFocusable = false;
            // 
            // pComboFiltrd.Layout
            // 
            this.pComboFiltrd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pComboFiltrd.Name = "pComboFiltrd";
            this.pComboFiltrd.TabIndex = 3;
            this.pComboFiltrd.ValueMember = "Value";
            this.pComboFiltrd.SelectedItemChanged += new System.EventHandler(this.pComboFiltrd_SelectedItemChanged);
            // 
            // pLblTitle
            // 
            // 
            // pLblTitle.Layout
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pLblFilt_som
            // 
            // 
            // pLblFilt_som.Layout
            // 
            this.pLblFilt_som.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pLblFilt_som.Name = "pLblFilt_som";
            this.pLblFilt_som.TabIndex = 8;
            resources.ApplyResources(this.pLblFilt_som, "pLblFilt_som");
            this.pLblFilt_som.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtFilt_Som
            // 
            this.pTxtFilt_Som.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtFilt_Som.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_FILT_SOM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtFilt_Som.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtFilt_Som.DefaultText = "0";
            this.pTxtFilt_Som.MaxLength = 3;
            this.pTxtFilt_Som.MaxValue = 128;
            this.pTxtFilt_Som.MinValue = 0;
            // 
            // pTxtFilt_Som.Layout
            // 
            this.pTxtFilt_Som.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pTxtFilt_Som.Name = "pTxtFilt_Som";
            this.pTxtFilt_Som.TabIndex = 16;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.SelectAll;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focus;
            // 
            // pLblFilt_Mon
            // 
            // 
            // pLblFilt_Mon.Layout
            // 
            this.pLblFilt_Mon.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pLblFilt_Mon.Name = "pLblFilt_Mon";
            this.pLblFilt_Mon.TabIndex = 8;
            resources.ApplyResources(this.pLblFilt_Mon, "pLblFilt_Mon");
            this.pLblFilt_Mon.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtFilt_Mon
            // 
            this.pTxtFilt_Mon.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtFilt_Mon.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_FILT_MON", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtFilt_Mon.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtFilt_Mon.DefaultText = "0";
            this.pTxtFilt_Mon.MaxLength = 3;
            this.pTxtFilt_Mon.MaxValue = 128;
            this.pTxtFilt_Mon.MinValue = 0;
            // 
            // pTxtFilt_Mon.Layout
            // 
            this.pTxtFilt_Mon.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 61);
            this.pTxtFilt_Mon.Name = "pTxtFilt_Mon";
            this.pTxtFilt_Mon.TabIndex = 17;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.SelectAll;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Focus;
            // 
            // SumStabilityPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pGridStability);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }
        #endregion
        #region Init

        public SumStabilityPanel()
        {
            InitializeComponent();

            // This combo binds SelectedValue, so the scale receives each item's Value member while
            // the user sees its Translated text.
            pComboNCSTAB.DataSource = new ComboResource[] 
            {
                new ComboResource("5", Resource.Resource.val_NCSTAB_VeryQuick), 
                new ComboResource("10", Resource.Resource.val_NCSTAB_Quick), 
                new ComboResource("20", Resource.Resource.val_NCSTAB_Slow), 
                new ComboResource("40", Resource.Resource.val_NCSTAB_VerySlow)
            };
            // This combo binds SelectedItem, so the chosen plain string itself is written to
            // PARAM_DDSTAB.
            pComboDDStab.StringData = new string[] 
            {
                "0", "1", "2", "4"
            };
        }
        public void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;

            // Gives every designer binding its source. With OnPropertyChanged, edits are pushed
            // into the scale as soon as a value changes.
            DataContext = scale;

            bool lFixType = CbWeightViewer.MetroVersionManager.IsLegalInstrument;

            // Disabled only when both flags hold. A legal instrument under NTEP is locked, a legal
            // non-NTEP instrument stays editable, and a non-legal instrument is always editable.
            pComboNCSTAB.Enabled = !lFixType || !CbWeightViewer.MetroVersionManager.IsLawNTEP;
            // Unlike the NCSTAB choice, this one is locked for every legal instrument.
            pComboDDStab.Enabled = !lFixType;

            var lValues = new System.Collections.Generic.List<ComboResource>();
            lValues.Add(new ComboResource("NO"));
            lValues.Add(new ComboResource("4"));
            lValues.Add(new ComboResource("8"));
            lValues.Add(new ComboResource("16"));
            lValues.Add(new ComboResource("32"));
            lValues.Add(new ComboResource("64"));
            lValues.Add(new ComboResource("128"));
            // Only A8155 scales offer the ADVANCED option, so only they can make the extra filter
            // fields appear.
            if (scale.Type == ScaleDefinition.ScaleType.A8155)
            {
                lValues.Add(new ComboResource("ADVANCED", Resource.Resource.val_FIRAdvanced));
            }

            // The filter list is rebuilt and replaced on each Init call, so it always matches the
            // current scale's type.
            pComboFiltrd.DataSource = lValues.ToArray();

        }
        #endregion
        #region Events

        private void pComboFiltrd_SelectedItemChanged(object sender, EventArgs e)
        {
            // An empty selection, or an item that is not a ComboResource, leaves the current
            // visibility unchanged.
            if (pComboFiltrd.SelectedItem == null || !(pComboFiltrd.SelectedItem is ComboResource))
            {
                return;
            }
            // Visibility follows the value stored on the scale, not the combo item directly. Any
            // value other than "ADVANCED", including "NO", hides both numeric fields and their
            // labels.
            if (pScale.PARAM_FILTRD != "ADVANCED")
            {
                pLblFilt_som.Visible = false;
                pTxtFilt_Som.Visible = false;
                pLblFilt_Mon.Visible = false;
                pTxtFilt_Mon.Visible = false;
            }
            else
            {
                pLblFilt_Mon.Visible = true;
                pLblFilt_som.Visible = true;
                pTxtFilt_Som.Visible = true;
                pTxtFilt_Mon.Visible = true;
            }
        }

        #endregion


    }
}
