using System;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CbWeightViewer.Graphic.MetroInfo {
	internal class SealStatusPanel : UIUserPanel {
		#region Component Designer generated code
		private IContainer components;

		public SealStatusPanel() {
			InitializeComponent();
			this.pLblSwSealCount.Label = LanguageResources.Resource.str_SealCounter;
			this.pLblSealStatus.Label = LanguageResources.Resource.str_SealInfo;
			this.pLblSeal.Label = LanguageResources.Resource.st_Seal;
		}

		public void Init() {
			this.pLblSeal.Text = string.Format( "{0} - {1}", MetroVersionManager.Law, MetroVersionManager.Seal ); 
			this.pLblSealStatus.Text = ( MetroVersionManager.IsLegalInstrument ? LanguageResources.Resource.st_Sealed : LanguageResources.Resource.st_Unsealed );
			this.pLblSwSealCount.Text = Convert.ToString( MetroVersionManager.SealCounter );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if ( ( components != null ) ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SealStatusPanel));
            this.pOptSealStatus = new AdvUIOptionView();
            this.optionSection1 = new OptionSection();
            this.pLblSealStatus = new OptionLabel();
            this.pLblSwSealCount = new OptionLabel();
            this.uiLabel1 = new AdvUICaption();
            this.pLblSeal = new OptionLabel();
            this.SuspendLayout();
            // 
            // pOptSealStatus
            // 
            this.pOptSealStatus.AllowedScrollDirection = ScrollDirection.Vertical;
            this.pOptSealStatus.Layout = new ElementLayout( HAlignment.Stretch, VAlignment.Stretch, 5, 45, 5, 5, 630, 430 );
            this.pOptSealStatus.Name = "pOptSealStatus";
            this.pOptSealStatus.RowHeight = 100;
            this.pOptSealStatus.Sections.Add( this.optionSection1 );
            this.pOptSealStatus.SelectedLabelForeColor = Color.FromArgb(( (int) ( ( (byte) ( 120 ) ) ) ), ( (int) ( ( (byte) ( 120 ) ) ) ), ( (int) ( ( (byte) ( 120 ) ) ) ));
            // 
            // optionSection1
            // 
            this.optionSection1.Items.Add( this.pLblSeal );
            this.optionSection1.Items.Add( this.pLblSealStatus );
            this.optionSection1.Items.Add( this.pLblSwSealCount );
            this.optionSection1.Name = "optionSection1";
            // 
            // pLblSealStatus
            // 
            this.pLblSealStatus.Height = 60;
            this.pLblSealStatus.Label = "SealStatus";
            this.pLblSealStatus.Name = "pLblSealStatus";
            this.pLblSealStatus.OptionLabelType = Renvaren.UIElements.OptionLabelType.ListColumn;
            // 
            // pLblSwSealCount
            // 
            this.pLblSwSealCount.Height = 60;
            this.pLblSwSealCount.Label = "SwSealCount";
            this.pLblSwSealCount.Name = "pLblSwSealCount";
            this.pLblSwSealCount.OptionLabelType = Renvaren.UIElements.OptionLabelType.ListColumn;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Layout = new ElementLayout( HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 640, 40 );
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 7;
            resources.ApplyResources(this.uiLabel1, "uiLabel1");
            // 
            // pLblSeal
            // 
            this.pLblSeal.Height = 60;
            this.pLblSeal.Label = "Seal";
            this.pLblSeal.Name = "pLblSeal";
            this.pLblSeal.OptionLabelType = Renvaren.UIElements.OptionLabelType.ListColumn;
            // 
            // SealStatusPanel
            // 
            this.AllowedScrollDirection = ScrollDirection.Vertical;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.pOptSealStatus);
            this.Children.Add(this.uiLabel1);
            this.EnableScroll = false;
            this.Size = new Size(640, 480);
            this.ResumeLayout();
		}

		#endregion

        private AdvUIOptionView pOptSealStatus;
        private OptionSection optionSection1;
        private OptionLabel pLblSealStatus;
        private OptionLabel pLblSwSealCount;
        private AdvUICaption uiLabel1;
        private OptionLabel pLblSeal;
	}
}
