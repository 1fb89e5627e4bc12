/*
 * Builds the tare settings panel: labels in a grid beside two combo boxes and a switch, each bound
 * by name to a tare parameter of the panel's data source. The constructor lays out the controls,
 * then fills each combo with ComboResource pairs. Each combo shows the pair's Translated text and
 * writes its Value back to the parameter. Init, called after construction, locks both combos on a
 * legal instrument.
 */
using DorteTor.AdvUIControls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using CbScaleConfiguration;
using CbScaleConfiguration.Resource;
using CbScaleConfiguration.Template;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CbWeightViewer;

namespace CbScaleConfiguration.Panel
{
    internal class TarePanel : UIUserPanel
    {
        private IContainer components;
        private UIGridPanel pGridTare;
        private AdvUILabel pLblActivation;
        private AdvUILabel pLblTare;
        private AdvUIComboBox pComboDistara;
        private AdvUIComboBox pComboMultipleTare;
        private AdvUILabel pLblKeepTare;
        private AdvUISwitchButton pSwitchKeepTare;
        public AdvUICaption pLblTitle;

        public TarePanel()
        {
            this.InitializeComponent();
            // The "NO" entry shows localized text, while "1" and "2" show their own value as text.
            this.pComboMultipleTare.DataSource = new ComboResource[3]
            {
        new ComboResource("NO", CbScaleConfiguration.Resource.Resource.val_MultipleTare_NO),
        new ComboResource("1", "1"),
        new ComboResource("2", "2")
            };
            this.pComboDistara.DataSource = new ComboResource[4]
            {
        new ComboResource("SI", CbScaleConfiguration.Resource.Resource.val_DISTARA_Activate),
        new ComboResource("AUTOP", CbScaleConfiguration.Resource.Resource.val_DISTARA_OnlyAuto),
        new ComboResource("PREDET", CbScaleConfiguration.Resource.Resource.val_DISTARA_OnlyPred),
        new ComboResource("NO", CbScaleConfiguration.Resource.Resource.val_DISTARA_Deactivate)
            };
            // Only the switch's binding is added here, after layout; the combos' bindings are set
            // in InitializeComponent.
            this.pSwitchKeepTare.DataBindings.Add(new ElementBinding("Checked", "PARAM_TBLOC_BOOL", DataSourceUpdateMode.OnPropertyChanged));
        }

        public void Init()
        {
            bool isLegalInstrument = MetroVersionManager.IsLegalInstrument;
            // The keep-tare switch stays editable in either case.
            this.pComboMultipleTare.Enabled = !isLegalInstrument;
            this.pComboDistara.Enabled = !isLegalInstrument;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TarePanel));
            this.pGridTare = new UIGridPanel();
            this.pLblActivation = new AdvUILabel();
            this.pLblTare = new AdvUILabel();
            this.pComboDistara = new AdvUIComboBox();
            this.pComboMultipleTare = new AdvUIComboBox();
            this.pLblKeepTare = new AdvUILabel();
            this.pSwitchKeepTare = new AdvUISwitchButton();
            this.pLblTitle = new AdvUICaption();
            this.SuspendLayout();
            this.pGridTare.CellPadding = new Thickness(5);
            this.pGridTare.Children.Add(this.pLblActivation, 0, 0);
            this.pGridTare.Children.Add(this.pLblTare, 0, 1);
            this.pGridTare.Children.Add(this.pComboDistara, 1, 0);
            this.pGridTare.Children.Add(this.pComboMultipleTare, 1, 1);
            this.pGridTare.Children.Add(this.pLblKeepTare, 0, 2);
            this.pGridTare.Children.Add(this.pSwitchKeepTare, 1, 2);
            this.pGridTare.Columns.Add(new GridLinePosition(50.0, GridLineValueType.Percents, true));
            this.pGridTare.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridTare.IsFocusable = true;
            this.pGridTare.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 5, 45, 5, 5, 630, 430);
            this.pGridTare.Name = "pGridTare";
            this.pGridTare.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridTare.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridTare.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridTare.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridTare.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pLblActivation.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 200, 76);
            this.pLblActivation.Name = "pLblActivation";
            this.pLblActivation.TabIndex = 4;
            resources.ApplyResources(this.pLblActivation, "pLblActivation");
            this.pLblActivation.TextAlignment = Alignment.CenterRight;
            this.pLblTare.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 200, 76);
            this.pLblTare.Name = "pLblTare";
            this.pLblTare.TabIndex = 8;
            resources.ApplyResources(this.pLblTare, "pLblTare");
            this.pLblTare.TextAlignment = Alignment.CenterRight;
            this.pComboDistara.DataBindings.Add(new ElementBinding("SelectedValue", "PARAM_DISTARA", DataSourceUpdateMode.OnPropertyChanged));
            this.pComboDistara.DisplayMember = "Translated";
            this.pComboDistara.IsFocusable = false;
            this.pComboDistara.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 410, 76);
            this.pComboDistara.Name = "pComboDistara";
            this.pComboDistara.TabIndex = 3;
            this.pComboDistara.ValueMember = "Value";
            this.pComboMultipleTare.DataBindings.Add(new ElementBinding("SelectedValue", "PARAM_TARAIMP", DataSourceUpdateMode.OnPropertyChanged));
            this.pComboMultipleTare.DisplayMember = "Translated";
            this.pComboMultipleTare.IsFocusable = false;
            this.pComboMultipleTare.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 410, 76);
            this.pComboMultipleTare.Name = "pComboMultipleTare";
            this.pComboMultipleTare.TabIndex = 3;
            this.pComboMultipleTare.ValueMember = "Value";
            this.pLblKeepTare.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 200, 76);
            this.pLblKeepTare.Name = "pLblKeepTare";
            this.pLblKeepTare.TabIndex = 8;
            resources.ApplyResources(this.pLblKeepTare, "pLblKeepTare");
            this.pLblKeepTare.TextAlignment = Alignment.CenterRight;
            this.pSwitchKeepTare.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 75, 24);
            this.pSwitchKeepTare.Name = "pSwitchKeepTare";
            this.pSwitchKeepTare.TabIndex = 9;
            this.pLblTitle.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.pGridTare);
            this.Children.Add(this.pLblTitle);
            this.Size = new Size(640, 480);
            this.ResumeLayout();
        }
    }
}
