/*
 * Shows a full-screen form where the user picks one of seven launch modes with radio buttons, and
 * stores the choice as a mode string through LaunchManager. The constructor reads the stored mode
 * and checks the matching radio button. Save writes the string of the checked button and closes
 * the form. Clicking the timeout box opens a NumericForm, but only while an online mode is
 * checked.
 */
using Renvaren.Controls.MessageBox;
using System;
using System.Text;
using System.Windows.Forms;

namespace Start
{
	/// <summary>
	/// Summary description for ApplicationCfgForm.
	/// </summary>
	public class ApplicationCfgForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		private Renvaren.UIElements.UIButton pBtnBack;
		private Renvaren.UIElements.UIButton pBtnSave;
		private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UIPanel uiPanel1;
		private Renvaren.UIElements.UIRadioButton pRadioStandaloneDefault;
		private Renvaren.UIElements.UILabel pLblText;
		private Renvaren.UIElements.UIRadioButton pRadioStandaloneMFConsole;
		private Renvaren.UIElements.UIRadioButton pRadioStandaloneMFConfig;
		private Renvaren.UIElements.UIRadioButton pRadioStandaloneMFSilent;
		private Renvaren.UIElements.UIRadioButton pRadioStandaloneUMF;
		private Renvaren.UIElements.UITextBox pTxtTimeout;
		private Renvaren.UIElements.UILabel uiLabel2;
		private Renvaren.UIElements.UILabel pLblTitle;
		private Renvaren.UIElements.UIRadioButton pRadioOnlineMFSilent;
		private Renvaren.UIElements.UIRadioButton pRadioOnlineUMF;
		private Renvaren.UIElements.UILabel uiLabel1;
		private Renvaren.UIElements.UILabel uiLabel3;

		public ApplicationCfgForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Fills the primary screen's working area, overriding the 640x480 designer size.
			this.Bounds = Screen.PrimaryScreen.WorkingArea;
			// Resource texts replace the designer's literal captions, so this must run after
			// InitializeComponent has created the controls.
			pBtnBack.Text			= StartResourceManager.Instance.GetString("Back");
			pBtnSave.Text			= StartResourceManager.Instance.GetString("Save");
			pLblTitle.Text			= StartResourceManager.Instance.GetString("ApplicationCfg");
			pLblText.Text			= StartResourceManager.Instance.GetString("ApplicationCfgText");
			pTxtTimeout.Text		= LaunchManager.ReadTimeoutFile();
			// If the stored value matches no case below, the constructor checks no radio button.
			string text = LaunchManager.ReadLaunchFile();
			switch (text)
			{
				// These strings must stay identical to the ones pBtnSave_Click writes, or a saved
				// mode will not be shown checked when the form reopens.
				case "STANDALONE_UMF":
					pRadioStandaloneUMF.Checked = true;
					break;
				case "STANDALONE_DEFAULT":
					pRadioStandaloneDefault.Checked = true;
					break;
				case "STANDALONE_SILENT":
					pRadioStandaloneMFSilent.Checked = true;
					break;
				case "STANDALONE_CONSOLE":
					pRadioStandaloneMFConsole.Checked = true;
					break;
				case "STANDALONE_CONFIG":
					pRadioStandaloneMFConfig.Checked = true;
					break;
				case "ONLINE_MF_SILENT":
					pRadioOnlineMFSilent.Checked = true;
					break;
				case "ONLINE_UMF":
					pRadioOnlineUMF.Checked = true;
					break;
			}
		}

		private void pBtnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			this.Close();
		}

		private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			// The first checked button in this chain decides the value. If none is checked,
			// nothing is written, but the form still closes.
			if (pRadioStandaloneDefault.Checked)
				LaunchManager.WriteLaunchFile( "STANDALONE_DEFAULT" );
			else if (pRadioStandaloneMFConfig.Checked)
				LaunchManager.WriteLaunchFile( "STANDALONE_CONFIG" );
			else if (pRadioStandaloneMFConsole.Checked)
				LaunchManager.WriteLaunchFile( "STANDALONE_CONSOLE" );
			else if (pRadioStandaloneMFSilent.Checked)
				LaunchManager.WriteLaunchFile( "STANDALONE_SILENT" );
			else if (pRadioStandaloneUMF.Checked)
				LaunchManager.WriteLaunchFile( "STANDALONE_UMF" );
			else if (pRadioOnlineMFSilent.Checked)
				LaunchManager.WriteLaunchFile( "ONLINE_MF_SILENT" );
			else if (pRadioOnlineUMF.Checked)
				LaunchManager.WriteLaunchFile( "ONLINE_UMF" );
			this.Close();
		}

		private void pTxtTimeout_Click(object sender, EventArgs e)
		{
			// Checks the radio button currently selected on screen, not the saved mode, so the
			// user can pick an online mode and then edit the timeout before saving.
			if ((pRadioOnlineMFSilent.Checked) || (pRadioOnlineUMF.Checked) )
			{
				NumericForm f = new NumericForm(pTxtTimeout.Text);
				if (f.ShowDialog() == DialogResult.OK )
				{
					// The timeout is stored at once, separately from Save, so pressing Back
					// afterwards does not undo it.
					LaunchManager.WriteTimeoutFile(f.Value);
				}
				// Re-reads the stored value, so the box shows what was actually saved even when
				// the dialog was cancelled.
				pTxtTimeout.Text = LaunchManager.ReadTimeoutFile();
			}
			else
				MessageBoxEx.Show(StartResourceManager.Instance.GetString("OnlyOnline"));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationCfgForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnSave = new Renvaren.UIElements.UIButton();
			this.uiPanel1 = new Renvaren.UIElements.UIPanel();
			this.pRadioStandaloneDefault = new Renvaren.UIElements.UIRadioButton();
			this.pLblText = new Renvaren.UIElements.UILabel();
			this.pLblTitle = new Renvaren.UIElements.UILabel();
			this.pRadioStandaloneMFConsole = new Renvaren.UIElements.UIRadioButton();
			this.pRadioStandaloneMFConfig = new Renvaren.UIElements.UIRadioButton();
			this.pRadioStandaloneMFSilent = new Renvaren.UIElements.UIRadioButton();
			this.pRadioStandaloneUMF = new Renvaren.UIElements.UIRadioButton();
			this.pTxtTimeout = new Renvaren.UIElements.UITextBox();
			this.uiLabel2 = new Renvaren.UIElements.UILabel();
			this.pRadioOnlineMFSilent = new Renvaren.UIElements.UIRadioButton();
			this.pRadioOnlineUMF = new Renvaren.UIElements.UIRadioButton();
			this.uiLabel1 = new Renvaren.UIElements.UILabel();
			this.uiLabel3 = new Renvaren.UIElements.UILabel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
			this.uiElementPanelControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiGridPanel1.Children.Add(this.uiPanel1, 0, 0);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute));
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnSave, 2, 0);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel2.TabIndex = 3;
			// 
			// pBtnBack
			// 
			this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderThickness = 0;
			this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.FocusedBackground.BorderThickness = 0;
			this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBack.Image")));
			this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnBack.Name = "pBtnBack";
			this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.Text = "Indietro";
			this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnBack.TextImageSpacing = 5;
			this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
			// 
			// pBtnSave
			// 
			this.pBtnSave.BackColor = System.Drawing.Color.Transparent;
			this.pBtnSave.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnSave.BorderThickness = 0;
			this.pBtnSave.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnSave.FocusedBackground.BorderThickness = 0;
			this.pBtnSave.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnSave.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("pBtnSave.Image")));
			this.pBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnSave.Name = "pBtnSave";
			this.pBtnSave.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
			this.pBtnSave.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnSave.TabIndex = 1;
			this.pBtnSave.Text = "Salva";
			this.pBtnSave.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.pBtnSave.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
			this.pBtnSave.TextImageSpacing = 5;
			this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
			// 
			// uiPanel1
			// 
			this.uiPanel1.Children.Add(this.pRadioStandaloneDefault);
			this.uiPanel1.Children.Add(this.pLblText);
			this.uiPanel1.Children.Add(this.pRadioStandaloneMFConsole);
			this.uiPanel1.Children.Add(this.pRadioStandaloneMFConfig);
			this.uiPanel1.Children.Add(this.pRadioStandaloneMFSilent);
			this.uiPanel1.Children.Add(this.pRadioStandaloneUMF);
			this.uiPanel1.Children.Add(this.pTxtTimeout);
			this.uiPanel1.Children.Add(this.uiLabel2);
			this.uiPanel1.Children.Add(this.pLblTitle);
			this.uiPanel1.Children.Add(this.pRadioOnlineMFSilent);
			this.uiPanel1.Children.Add(this.pRadioOnlineUMF);
			this.uiPanel1.Children.Add(this.uiLabel1);
			this.uiPanel1.Children.Add(this.uiLabel3);
			this.uiPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.uiPanel1.Name = "uiPanel1";
			this.uiPanel1.TabIndex = 4;
			// 
			// pRadioStandaloneDefault
			// 
			this.pRadioStandaloneDefault.AutoSize = false;
			this.pRadioStandaloneDefault.FocusedBackground.BorderThickness = 0;
			this.pRadioStandaloneDefault.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioStandaloneDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
			this.pRadioStandaloneDefault.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 112, 0, 0, 600, 35);
			this.pRadioStandaloneDefault.Name = "pRadioStandaloneDefault";
			this.pRadioStandaloneDefault.Text = "ManagedFramework ";
			this.pRadioStandaloneDefault.TextImageSpacing = 10;
			// 
			// pLblText
			// 
			this.pLblText.Font = new System.Drawing.Font("Roboto", 14F);
			this.pLblText.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pLblText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 57, 0, 0, 309, 23);
			this.pLblText.Name = "pLblText";
			this.pLblText.TabIndex = 1;
			this.pLblText.Text = "Seleziona modalità di funzionamento:";
			// 
			// pRadioStandaloneMFConsole
			// 
			this.pRadioStandaloneMFConsole.AutoSize = false;
			this.pRadioStandaloneMFConsole.FocusedBackground.BorderThickness = 0;
			this.pRadioStandaloneMFConsole.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioStandaloneMFConsole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
			this.pRadioStandaloneMFConsole.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 147, 0, 0, 600, 35);
			this.pRadioStandaloneMFConsole.Name = "pRadioStandaloneMFConsole";
			this.pRadioStandaloneMFConsole.TabIndex = 2;
			this.pRadioStandaloneMFConsole.Text = "ManagedFramework (Console)";
			this.pRadioStandaloneMFConsole.TextImageSpacing = 10;
			// 
			// pRadioStandaloneMFConfig
			// 
			this.pRadioStandaloneMFConfig.AutoSize = false;
			this.pRadioStandaloneMFConfig.FocusedBackground.BorderThickness = 0;
			this.pRadioStandaloneMFConfig.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioStandaloneMFConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
			this.pRadioStandaloneMFConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 182, 0, 0, 600, 35);
			this.pRadioStandaloneMFConfig.Name = "pRadioStandaloneMFConfig";
			this.pRadioStandaloneMFConfig.TabIndex = 3;
			this.pRadioStandaloneMFConfig.Text = "ManagedFramework (Config)";
			this.pRadioStandaloneMFConfig.TextImageSpacing = 10;
			// 
			// pRadioStandaloneMFSilent
			// 
			this.pRadioStandaloneMFSilent.AutoSize = false;
			this.pRadioStandaloneMFSilent.FocusedBackground.BorderThickness = 0;
			this.pRadioStandaloneMFSilent.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioStandaloneMFSilent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
			this.pRadioStandaloneMFSilent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 217, 0, 0, 600, 35);
			this.pRadioStandaloneMFSilent.Name = "pRadioStandaloneMFSilent";
			this.pRadioStandaloneMFSilent.TabIndex = 4;
			this.pRadioStandaloneMFSilent.Text = "ManagedFramework (Silent)";
			this.pRadioStandaloneMFSilent.TextImageSpacing = 10;
			// 
			// pRadioStandaloneUMF
			// 
			this.pRadioStandaloneUMF.AutoSize = false;
			this.pRadioStandaloneUMF.FocusedBackground.BorderThickness = 0;
			this.pRadioStandaloneUMF.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioStandaloneUMF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
			this.pRadioStandaloneUMF.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 252, 0, 0, 600, 35);
			this.pRadioStandaloneUMF.Name = "pRadioStandaloneUMF";
			this.pRadioStandaloneUMF.TabIndex = 5;
			this.pRadioStandaloneUMF.Text = "NativeFramework";
			this.pRadioStandaloneUMF.TextImageSpacing = 10;
			// 
			// pTxtTimeout
			// 
			this.pTxtTimeout.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
			this.pTxtTimeout.EnableScroll = false;
			this.pTxtTimeout.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
			this.pTxtTimeout.FocusedBackground.BorderThickness = 1;
			this.pTxtTimeout.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
			this.pTxtTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
			this.pTxtTimeout.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 536, 52, 0, 0, 92, 37);
			this.pTxtTimeout.Name = "pTxtTimeout";
			this.pTxtTimeout.RoundedCornerRadius = 5;
			this.pTxtTimeout.TabIndex = 6;
			this.pTxtTimeout.Text = "0";
			this.pTxtTimeout.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
			this.pTxtTimeout.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pTxtTimeout_Click);
			// 
			// uiLabel2
			// 
			this.uiLabel2.AutoSize = false;
			this.uiLabel2.Font = new System.Drawing.Font("Roboto", 14F);
			this.uiLabel2.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.uiLabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 376, 57, 0, 0, 160, 23);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.TabIndex = 7;
			this.uiLabel2.Text = "Timeout (min):";
			this.uiLabel2.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.uiLabel2.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 5, 0);
			// 
			// pLblTitle
			// 
			this.pLblTitle.AutoSize = false;
			this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(70)))), ((int)(((byte)(109)))));
			this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
			this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 10, 0, 0, 620, 30);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.RoundedCornerRadius = 5;
			this.pLblTitle.TabIndex = 8;
			this.pLblTitle.Text = "pLblTitle";
			this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
			// 
			// pRadioOnlineMFSilent
			// 
			this.pRadioOnlineMFSilent.AutoSize = false;
			this.pRadioOnlineMFSilent.FocusedBackground.BorderThickness = 0;
			this.pRadioOnlineMFSilent.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioOnlineMFSilent.ForeColor = System.Drawing.Color.Gold;
			this.pRadioOnlineMFSilent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 332, 0, 0, 600, 35);
			this.pRadioOnlineMFSilent.Name = "pRadioOnlineMFSilent";
			this.pRadioOnlineMFSilent.TabIndex = 5;
			this.pRadioOnlineMFSilent.Text = "Online ManagedFramework (Silent)";
			this.pRadioOnlineMFSilent.TextImageSpacing = 10;
			// 
			// pRadioOnlineUMF
			// 
			this.pRadioOnlineUMF.AutoSize = false;
			this.pRadioOnlineUMF.FocusedBackground.BorderThickness = 0;
			this.pRadioOnlineUMF.Font = new System.Drawing.Font("Roboto", 16F);
			this.pRadioOnlineUMF.ForeColor = System.Drawing.Color.Gold;
			this.pRadioOnlineUMF.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 20, 367, 0, 0, 600, 35);
			this.pRadioOnlineUMF.Name = "pRadioOnlineUMF";
			this.pRadioOnlineUMF.TabIndex = 5;
			this.pRadioOnlineUMF.Text = "Online NativeFramework";
			this.pRadioOnlineUMF.TextImageSpacing = 10;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Font = new System.Drawing.Font("Roboto", 11F);
			this.uiLabel1.ForeColor = System.Drawing.Color.Gold;
			this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 57, 309, 0, 0, 155, 18);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 1;
			this.uiLabel1.Text = "Online (IESimple mode)";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Font = new System.Drawing.Font("Roboto", 11F);
			this.uiLabel3.ForeColor = System.Drawing.Color.White;
			this.uiLabel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 57, 89, 0, 0, 59, 18);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.TabIndex = 1;
			this.uiLabel3.Text = "Standard";
			// 
			// ApplicationCfgForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.ForeColor = System.Drawing.Color.Transparent;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ApplicationCfgForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
