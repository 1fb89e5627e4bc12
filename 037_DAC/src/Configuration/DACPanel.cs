/*
 * Edits the analog output settings of one slot. Init fills the scale, weight and output combo
 * boxes, then loads that slot's ConfigDAC row, creating a default row first if there is none, and
 * sets it as the grid panel's DataContext. The designer bindings write each control change
 * straight into that ConfigDAC object. Save therefore only passes the bound object back to the
 * repository, and Init must run before Save. The Enabled switch decides whether the three combo
 * boxes can be edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Renvaren.UIElements;
using DAC.DBStore.DAC_DB;
using DAC.Localization;
using AdvUIControls;

namespace DAC.Configuration
{
    /// <summary>
    /// Summary description for DACPanel.
    /// </summary>
    public class DACPanel : UIUserPanel
	{
		#region [作 ] Class Variables 量

		private System.ComponentModel.IContainer components;

        private AdvUIControls.AdvUICaption lblTitle;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUILabel lblEnabled;
        private AdvUISwitchButton swcEnabled;
        private AdvUILabel lblScale;
        private AdvUIComboBox cmbScale;
        private AdvUILabel lblWeightType;
        private AdvUIComboBox cmbWeightType;
        private AdvUILabel lblOutputType;
        private AdvUIComboBox cmbOutputType;

		/// <summary>
		/// This repository's Transaction is never set, so its commands run directly on the shared
		/// EntityBase connection.
		/// </summary>
		private DAC.DBStore.DAC_DB.ConfigDACRepository repository = new DAC.DBStore.DAC_DB.ConfigDACRepository();

		#endregion

		#region [蛙] Constructors   斗
		public DACPanel()
		{			
			// InitializeComponent must come first because the labels only exist after it runs;
			// initResources then replaces their designer texts.
			InitializeComponent();
			// -------------------
			initResources();
		}

		#endregion

		#region [作 ] Methods      斗

		private void initResources()
		{
			lblEnabled.Text = Resource.lblEnabled;
			lblOutputType.Text = Resource.lblOutputType;
			lblScale.Text = Resource.lblScale;
			lblTitle.Text = Resource.lblTitleDAC;
			lblWeightType.Text = Resource.lblWeightType;
		}

		internal void Init(int slot)
		{
			// --- Scale ---
			List<ScaleType> ScaleList = new List<ScaleType>();
			// The two fixed entries sit at indexes 0 and 1, and device scales start at index 2.
			// For example, two device names give [fixed0, fixed1, name1, name2].
			ScaleList.Insert(0, new ScaleType(ScaleType.EMPTYSCALE));
			ScaleList.Insert(1, new ScaleType(ScaleType.CURRENTSCALE, Resource.SelectedScale));
			int count = 2;
			foreach(string s in CbScale.ScaleDevice.ScaleList())
			{
				ScaleList.Insert(count, new ScaleType(s));
				count++;
			}
			cmbScale.DataSource		= ScaleList.ToArray();
			
			// --- Weight ---
			cmbWeightType.DataSource	= new WeightType[] 
			{ 
				new WeightType(WeightType.NET, Resource.Net),
				new WeightType(WeightType.GROSS, 	Resource.Gross),
			};

			// --- Output ---
			cmbOutputType.DataSource	= new OutputType[] 
			{ 
				new OutputType(OutputType.CURRENT, Resource.Current),
				new OutputType(OutputType.VOLTAGE, Resource.Voltage),
			};
			// Appends to the resource title, so slot 2 shows as the title, the localized slot word
			// and 2.
			lblTitle.Text += " " + Resource.Slot+ " " +slot;

			// default saved state
			ConfigDAC item = repository.SelectBySlot(slot) as ConfigDAC;
            // If no row exists yet, a disabled row is inserted with the default output and weight,
            // then read back so the panel is bound to the stored row.
            if (item == null)
            {
                // create default if needed
                repository.Create(slot, false, string.Empty, OutputType.Default, WeightType.Default);
                item = repository.SelectBySlot(slot) as ConfigDAC;
            }
			uiGridPanel1.DataContext	= item as object;
			// Runs the handler once so the combo boxes' enabled state matches the loaded Enabled
			// value instead of the designer default.
			swcEnabled_CheckedChanged(this, EventArgs.Empty);

		}

		internal void Save()
		{
			// DataContext is only set by Init, so Save requires Init to have run.
			repository.Update(this.uiGridPanel1.DataContext as ConfigDAC);
		}


		#endregion

		#region [碑 ] Event Handlers   斗
		private void swcEnabled_CheckedChanged(object sender, EventArgs e)
		{
			// Turning the switch off only locks the combo boxes; their selected values stay in the
			// bound row.
			cmbScale.Enabled = cmbWeightType.Enabled = cmbOutputType.Enabled = swcEnabled.Checked;
		}

		#endregion

		#region [碑] Component Designer generated code 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.lblEnabled = new AdvUIControls.AdvUILabel();
            this.swcEnabled = new AdvUIControls.AdvUISwitchButton();
            this.lblScale = new AdvUIControls.AdvUILabel();
            this.cmbScale = new AdvUIControls.AdvUIComboBox();
            this.lblWeightType = new AdvUIControls.AdvUILabel();
            this.cmbWeightType = new AdvUIControls.AdvUIComboBox();
            this.lblOutputType = new AdvUIControls.AdvUILabel();
            this.cmbOutputType = new AdvUIControls.AdvUIComboBox();
            this.lblTitle = new AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel1.Children.Add(this.lblEnabled, 0, 0);
            this.uiGridPanel1.Children.Add(this.swcEnabled, 1, 0);
            this.uiGridPanel1.Children.Add(this.lblScale, 0, 1);
            this.uiGridPanel1.Children.Add(this.cmbScale, 1, 1);
            this.uiGridPanel1.Children.Add(this.lblWeightType, 0, 2);
            this.uiGridPanel1.Children.Add(this.cmbWeightType, 1, 2);
            this.uiGridPanel1.Children.Add(this.lblOutputType, 0, 3);
            this.uiGridPanel1.Children.Add(this.cmbOutputType, 1, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.TabIndex = 12;
            this.lblEnabled.Text = "Enabled";
            // 
            // swcEnabled
            // 
            this.swcEnabled.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.swcEnabled.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "Enabled", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.swcEnabled.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.swcEnabled.Name = "swcEnabled";
            this.swcEnabled.TabIndex = 13;
            this.swcEnabled.CheckedChanged += new System.EventHandler(this.swcEnabled_CheckedChanged);
            // 
            // lblScale
            // 
            this.lblScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.lblScale.Name = "lblScale";
            this.lblScale.TabIndex = 12;
            this.lblScale.Text = "Scale";
            // 
            // cmbScale
            // 
            this.cmbScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "Scale", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.cmbScale.DisplayMember = "Translated";
            this.cmbScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.TabIndex = 1;
            this.cmbScale.ValueMember = "Value";
            // 
            // lblWeightType
            // 
            this.lblWeightType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.lblWeightType.Name = "lblWeightType";
            this.lblWeightType.TabIndex = 12;
            this.lblWeightType.Text = "Weight";
            // 
            // cmbWeightType
            // 
            this.cmbWeightType.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "WeightType", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.cmbWeightType.DisplayMember = "Translated";
            this.cmbWeightType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.cmbWeightType.Name = "cmbWeightType";
            this.cmbWeightType.TabIndex = 2;
            this.cmbWeightType.ValueMember = "Value";
            // 
            // lblOutputType
            // 
            this.lblOutputType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.lblOutputType.Name = "lblOutputType";
            this.lblOutputType.TabIndex = 12;
            this.lblOutputType.Text = "Output Type";
            // 
            // cmbOutputType
            // 
            this.cmbOutputType.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "OutputType", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.cmbOutputType.DisplayMember = "Translated";
            this.cmbOutputType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 55);
            this.cmbOutputType.Name = "cmbOutputType";
            this.cmbOutputType.TabIndex = 2;
            this.cmbOutputType.ValueMember = "Value";
            // 
            // lblTitle
            // 
            this.lblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ANALOG OUTPUT >";
            // 
            // DACPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.lblTitle);
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

		}
		#endregion
	}
}
