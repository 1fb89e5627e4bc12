using System.ComponentModel;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using System.Drawing;
using System;
using Renvaren.Drawing;
using System.Windows.Forms;
using DorteTor.Path;
using System.IO;

namespace CbWeightViewer.Graphic.MetroInfo {

	internal class SerialNumberPanel : UIUserPanel {
		private static readonly string CFG_FILE = System.IO.Path.Combine( EnvironmentInfo.Instance.HiddenSystemFolder, "cfgpwd.txt" );
		private bool insertedPassword;

		#region Component Designer generated code
		internal AdvKeyboard PKeyboard;
		private IContainer components;

		public SerialNumberPanel() {
			InitializeComponent();
		}

		public void Close() {
			this.pUiSeal.SealChanged -= new UISeal.SealChangedHandler( this.pUiSeal_SealChanged );
			this.pUiSeal.Stop();
		}

		public void Init() {
			this.pTxtSerial.Text = MetroVersionManager.SerialNumber;
			this.pTxtSerial.Enabled = !MetroVersionManager.IsLegalInstrument;
			this.pTxtSerial.MaxLength = 10;
			this.pTxtSerial.DataType = AdvUITextBox.DataTypeEnum.NumericInteger;
			this.pTxtSerial.SetVirtualKeyboard( this.PKeyboard );
			this.pUiSeal.SealChanged += new UISeal.SealChangedHandler( this.pUiSeal_SealChanged );
			this.pUiSeal.Start();
		}

		private void pTxtSerial_ButtonClick(object sender, UITextBoxButtonEventArgs e) {
			if ( this.insertedPassword ) {
				return;
			}
			if ( File.Exists( CFG_FILE ) ) {
				this.PKeyboard.Visible = false;
				GraphicCommand.Login level = GraphicCommand.Login.Yearly;
				if ( !GraphicCommand.ShowYearPwdForm( ref level, GraphicCommand.ModeForm.Yearly ) ) {
					this.pTxtSerial.Text = MetroVersionManager.SerialNumber;
					return;
				}
				this.insertedPassword = true;
			}
		}

		private void pTxtSerial_Click(object sender, UIMouseEventArgs e) {
			if ( this.insertedPassword ) {
				return;
			}
			if ( File.Exists( CFG_FILE ) ) {
				this.PKeyboard.Visible = false;
				GraphicCommand.Login level = GraphicCommand.Login.Yearly;
				if ( !GraphicCommand.ShowYearPwdForm( ref level, GraphicCommand.ModeForm.Yearly ) ) {
					this.pTxtSerial.Text = MetroVersionManager.SerialNumber;
					return;
				}
				this.insertedPassword = true;
			}
		}

		private void pUiSeal_SealChanged(bool isSealed) {
			this.pTxtSerial.Enabled = !isSealed;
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SerialNumberPanel));
			this.uiGridPanel1 = new UIGridPanel();
			this.pLblTitle = new AdvUICaption();
			this.pGridParams = new UIUniformGrid();
			this.pLblSerial = new AdvUILabel();
			this.pTxtSerial = new AdvUITextBox();
			this.uiTextBoxButton1 = new UITextBoxButton();
			this.pUiSeal = new UISeal();
			this.pUiSeal.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
			this.uiGridPanel1.Children.Add(this.pGridParams, 0, 1);
			this.uiGridPanel1.Children.Add(this.pUiSeal, 0, 0);
			this.uiGridPanel1.Columns.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
			this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new GridLinePosition(40, GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percent, true));
			// 
			// pLblTitle
			// 
			this.pLblTitle.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.TabIndex = 3;
			resources.ApplyResources(this.pLblTitle, "pLblTitle");
			// 
			// pGridParams
			// 
			this.pGridParams.AllowedScrollDirection = ScrollDirection.Vertical;
			this.pGridParams.CellPadding = new Thickness(5);
			this.pGridParams.Children.Add(this.pLblSerial);
			this.pGridParams.Children.Add(this.pTxtSerial);
			this.pGridParams.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 440);
			this.pGridParams.Name = "pGridParams";
			this.pGridParams.Rows = 5;
			this.pGridParams.TabIndex = 1;
			// 
			// pLblSerial
			// 
			this.pLblSerial.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 310, 78);
			this.pLblSerial.Name = "pLblSerial";
			resources.ApplyResources(this.pLblSerial, "pLblSerial");
			this.pLblSerial.TextAlignment = Alignment.MiddleCenter;
			// 
			// pTxtSerial
			// 
			this.pTxtSerial.Buttons.Add(this.uiTextBoxButton1);
			this.pTxtSerial.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 310, 78);
			this.pTxtSerial.Name = "pTxtSerial";
			this.pTxtSerial.TabIndex = 1;
			this.pTxtSerial.ButtonClick += new UITextBoxButtonEventHandler(this.pTxtSerial_ButtonClick);
			this.pTxtSerial.Click += new UIMouseEventHandler(this.pTxtSerial_Click);
			// 
			// uiTextBoxButton1
			// 
			this.uiTextBoxButton1.Action = TextBoxAction.ListOrVKeyboard;
			this.uiTextBoxButton1.BackColor = Color.Transparent;
			this.uiTextBoxButton1.BorderThickness = 0;
			this.uiTextBoxButton1.HorizontalAlignment = HAlignment.Right;
			this.uiTextBoxButton1.Name = "uiTextBoxButton1";
			this.uiTextBoxButton1.PressedBackground.BackColor = Color.Transparent;
			this.uiTextBoxButton1.Size = new Size(18, 18);
			this.uiTextBoxButton1.StateIcon = StateIcon.List;
			this.uiTextBoxButton1.VisibleMode = UITextBoxButtonVisibleMode.FocusedWithText;
			// 
			// pUiSeal
			// 
			this.pUiSeal.Layout = new ElementLayout(HAlignment.Left, VAlignment.Center, 0, 0, 0, 0, 50, 35);
			this.pUiSeal.Name = "pUiSeal";
			this.pUiSeal.TabIndex = 2;
			this.pUiSeal.Visible = false;
			// 
			// SerialNumberPanel
			// 
			this.AllowedScrollDirection = ScrollDirection.Vertical;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Children.Add(this.uiGridPanel1);
			this.EnableScroll = false;
			this.Size = new Size(640, 480);
			this.pUiSeal.ResumeLayout();
			this.ResumeLayout();
		}

		#endregion

		private UIGridPanel uiGridPanel1;
		private AdvUICaption pLblTitle;
		private UIUniformGrid pGridParams;
		private AdvUILabel pLblSerial;
		internal AdvUITextBox pTxtSerial;
		private UITextBoxButton uiTextBoxButton1;
		private UISeal pUiSeal;
	}
}
