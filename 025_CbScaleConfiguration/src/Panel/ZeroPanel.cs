/*
 * Builds the zero settings panel: labels beside three combos and a switch, each bound by name to a
 * zero parameter of the panel's data source. Two combos list plain strings and bind SelectedItem,
 * so their parameters hold the chosen text, such as "1.5". The third lists ComboResource pairs and
 * binds SelectedValue. It stores a code such as "MEMO+AUTOZ" while showing translated text. Init,
 * called after construction, disables the two string combos on a legal instrument.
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
    internal class ZeroPanel : UIUserPanel
    {
        private IContainer components;
        private UIGridPanel pGridZero;
        private AdvUILabel pLblZ_Forz;
        private AdvUIComboBox pComboZ_Forz;
        private AdvUILabel pLblZ_Track;
        private AdvUIComboBox pComboZ_track;
        private AdvUILabel pLblF_Acce;
        private AdvUILabel pLblAzzauto;
        private AdvUIComboBox pComboF_ACCE;
        private AdvUISwitchButton pSwitchAzzauto;
        public AdvUICaption pLblTitle;

        public ZeroPanel()
        {
            this.InitializeComponent();
            this.pComboF_ACCE.DataSource = new ComboResource[4]
            {
        new ComboResource("ZERCAM", CbScaleConfiguration.Resource.Resource.ZERCAM),
        new ComboResource("AUTOZ", CbScaleConfiguration.Resource.Resource.AUTOZ),
        new ComboResource("MEMO", CbScaleConfiguration.Resource.Resource.ZEROMEMO),
        new ComboResource("MEMO+AUTOZ", CbScaleConfiguration.Resource.Resource.ZMEMOAUTO)
            };
            // Each combo gets its own array instance, though the six entries are the same.
            this.pComboZ_Forz.DataSource = new string[6]
            {
        "0",
        "0.5",
        "1",
        "1.5",
        "2",
        "3"
            };
            this.pComboZ_track.DataSource = new string[6]
            {
        "0",
        "0.5",
        "1",
        "1.5",
        "2",
        "3"
            };
            this.pSwitchAzzauto.DataBindings.Add(new ElementBinding("Checked", "PARAM_AZZAUTO_BOOL", DataSourceUpdateMode.OnPropertyChanged));
        }

        public void Init()
        {
            bool isLegalInstrument = MetroVersionManager.IsLegalInstrument;
            // pComboF_ACCE and the switch stay editable whatever Init finds.
            this.pComboZ_track.Enabled = !isLegalInstrument;
            this.pComboZ_Forz.Enabled = !isLegalInstrument;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZeroPanel));
            this.pGridZero = new UIGridPanel();
            this.pLblZ_Forz = new AdvUILabel();
            this.pComboZ_Forz = new AdvUIComboBox();
            this.pLblZ_Track = new AdvUILabel();
            this.pComboZ_track = new AdvUIComboBox();
            this.pLblF_Acce = new AdvUILabel();
            this.pLblAzzauto = new AdvUILabel();
            this.pComboF_ACCE = new AdvUIComboBox();
            this.pSwitchAzzauto = new AdvUISwitchButton();
            this.pLblTitle = new AdvUICaption();
            this.SuspendLayout();
            this.pGridZero.CellPadding = new Thickness(5);
            this.pGridZero.Children.Add(this.pLblZ_Forz, 0, 0);
            this.pGridZero.Children.Add(this.pComboZ_Forz, 1, 0);
            this.pGridZero.Children.Add(this.pLblZ_Track, 0, 1);
            this.pGridZero.Children.Add(this.pComboZ_track, 1, 1);
            this.pGridZero.Children.Add(this.pLblF_Acce, 0, 2);
            this.pGridZero.Children.Add(this.pLblAzzauto, 0, 3);
            this.pGridZero.Children.Add(this.pComboF_ACCE, 1, 2);
            this.pGridZero.Children.Add(this.pSwitchAzzauto, 1, 3);
            this.pGridZero.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridZero.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridZero.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 5, 45, 5, 5, 630, 430);
            this.pGridZero.Name = "pGridZero";
            this.pGridZero.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridZero.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridZero.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridZero.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pGridZero.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Percents, true));
            this.pLblZ_Forz.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pLblZ_Forz.Name = "pLblZ_Forz";
            resources.ApplyResources(this.pLblZ_Forz, "pLblZ_Forz");
            this.pLblZ_Forz.TextAlignment = Alignment.CenterRight;
            this.pComboZ_Forz.DataBindings.Add(new ElementBinding("SelectedItem", "PARAM_Z_FORZ", DataSourceUpdateMode.OnPropertyChanged));
            this.pComboZ_Forz.IsFocusable = false;
            this.pComboZ_Forz.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pComboZ_Forz.Name = "pComboZ_Forz";
            this.pComboZ_Forz.TabIndex = 1;
            this.pLblZ_Track.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pLblZ_Track.Name = "pLblZ_Track";
            this.pLblZ_Track.TabIndex = 2;
            resources.ApplyResources(this.pLblZ_Track, "pLblZ_Track");
            this.pLblZ_Track.TextAlignment = Alignment.CenterRight;
            this.pComboZ_track.DataBindings.Add(new ElementBinding("SelectedItem", "PARAM_Z_TRAC", DataSourceUpdateMode.OnPropertyChanged));
            this.pComboZ_track.IsFocusable = false;
            this.pComboZ_track.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pComboZ_track.Name = "pComboZ_track";
            this.pComboZ_track.TabIndex = 3;
            this.pLblF_Acce.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pLblF_Acce.Name = "pLblF_Acce";
            this.pLblF_Acce.TabIndex = 4;
            resources.ApplyResources(this.pLblF_Acce, "pLblF_Acce");
            this.pLblF_Acce.TextAlignment = Alignment.CenterRight;
            this.pLblAzzauto.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pLblAzzauto.Name = "pLblAzzauto";
            this.pLblAzzauto.TabIndex = 8;
            resources.ApplyResources(this.pLblAzzauto, "pLblAzzauto");
            this.pLblAzzauto.TextAlignment = Alignment.CenterRight;
            this.pComboF_ACCE.DataBindings.Add(new ElementBinding("SelectedValue", "PARAM_F_ACCE", DataSourceUpdateMode.OnPropertyChanged));
            this.pComboF_ACCE.DisplayMember = "Translated";
            this.pComboF_ACCE.IsFocusable = false;
            this.pComboF_ACCE.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 305, 76);
            this.pComboF_ACCE.Name = "pComboF_ACCE";
            this.pComboF_ACCE.TabIndex = 3;
            this.pComboF_ACCE.ValueMember = "Value";
            this.pSwitchAzzauto.AutoSize = true;
            this.pSwitchAzzauto.IsFocusable = false;
            this.pSwitchAzzauto.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 80, 24);
            this.pSwitchAzzauto.Name = "pSwitchAzzauto";
            this.pSwitchAzzauto.TabIndex = 15;
            this.pLblTitle.Layout = new ElementLayout(HAlignment.Center, VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.pGridZero);
            this.Children.Add(this.pLblTitle);
            this.Size = new Size(640, 480);
            this.ResumeLayout();
        }
    }
}
