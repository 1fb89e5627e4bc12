/*
 * Shows a full-screen, borderless menu whose buttons open configuration screens owned by other
 * modules: beeper, e-mail, log, access level, serial ports, devices, date-time and metrology. Both
 * constructors tell ConfigurationManager that a configuration form is open, and OnClosing sends
 * the matching close notice. Each configuration button handler catches its exceptions and reports
 * them to LogFile, so a failing screen leaves the menu open. The buttons sit on two pages of a
 * UIPagePanel, and arrow buttons move between the pages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AccessLvl;
using ManagedFramework.ConfigurationSystem;
using Log;
using ManagedFramework.Localization.Resources;
using JalroLor;
using EMail.Configuration;
using CbScaleConfiguration;
using CbHardwareConfiguration;
using AdvUIButton = AccessLvl.AdvUIButton;

namespace ManagedFramework.Configuration
{
	/// <summary>
	/// Show system form.
	/// </summary>
	internal class SystemForm : AdvUIForm
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// This is the root element host, and every other element sits inside it, either directly
		/// or through the page and grid panels.
		/// </summary>
		private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
		private AdvUIButton pBtnClose;
		private AdvUIControls.AdvUICaption pLblTitle;
		/// <summary>
		/// The pages follow child order: uiGridPanel1 holds the tiles and the next arrow, and
		/// uiGridPanel3 holds the previous arrow and uiGridPanel4.
		/// </summary>
		private Renvaren.UIElements.UIPagePanel uiPagePanel1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		/// <summary>
		/// This grid has two columns and four rows, and children are added as (column, row). For
		/// example, Scale is at 0,0, COM is at 1,0 and Buzzer is at 1,2.
		/// </summary>
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		/// <summary>
		/// Although it is named Framework, InitializeComponent captions this button Buzzer and
		/// wires it to pBtnBeeper_Click.
		/// </summary>
		private AdvUIButton pBtnFramework;
		private AdvUIButton pBtnAccessLevel;
		private AdvUIButton pBtnCOM;
		private AdvUIButton pBtnDateTime;
		private AdvUIButton pBtnScale;
		private AdvUIButton uiButtonNextPage;
		private Renvaren.UIElements.UIGridPanel uiGridPanel3;
		private AdvUIButton uiButtonPreviousPage;
		private Renvaren.UIElements.UIGridPanel uiGridPanel4;
		private AdvUIButton pBtnNewHardware;
		private AdvUIButton pBtnLog;
		private AdvUIButton pBtnMail;

		/// <summary>
		/// initResources must run after InitializeComponent, because the button fields are created
		/// there.
		/// </summary>
		public SystemForm()
		{
			InitializeComponent();
			initResources();
            ConfigurationManager.Instance.OnConfigFormOpen();
		}

		/// <summary>
		/// Replaces the fixed English captions set by the designer with localized text from
		/// Resource.
		/// </summary>
		private void initResources() {
			pBtnAccessLevel.Text = Resource.pBtnAccessLevel;
			pBtnClose.Text = Resource.pBtnCancel;
			pBtnCOM.Text = Resource.pBtnCOM;
			pBtnDateTime.Text = Resource.pBtnDateTime;
			pBtnFramework.Text = Resource.pBtnFramework;
			pBtnNewHardware.Text = Resource.pBtnHardware;
			pBtnLog.Text = Resource.pBtnLog;
			pBtnMail.Text = Resource.pBtnMail;
			pBtnScale.Text = Resource.pBtnScale;
			pLblTitle.Text = Resource.pLblTitleSystemForm;
		}

		/// <summary>
		/// This constructor skips initResources, so the designer's English captions stay.
		/// showSetDateTime decides whether the date-time button is shown.
		/// </summary>
		public SystemForm(bool showSetDateTime)
		{
			InitializeComponent();

			pBtnDateTime.Visible = showSetDateTime;
            ConfigurationManager.Instance.OnConfigFormOpen();
		}

		private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e) {
			try {
				this.Close();
			} catch (Exception err) {
				Log.LogFile.ReportError(err);
			}
		}

		/// <summary>
		/// This runs for any close, not only the Close button, so every close is reported to
		/// ConfigurationManager. If that call throws, the error is logged and closing goes on.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			try {
				ConfigurationManager.Instance.OnConfigFormClose();
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
			base.OnClosing(e);
		}

		private void pBtnMail_Click(object sender, UIMouseEventArgs e) {
			try {
				EmailForm.ShowEmailConfigurationForm();

			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnBeeper_Click(object sender, UIMouseEventArgs e) {
			try {
				// A new BeeperCfgForm is created on every click.
				BeeperCfgForm form = new BeeperCfgForm();
				form.Show();
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnLog_Click(object sender, UIMouseEventArgs e) {
			try {
				LogCfgManager.Instance.ShowCfg();
				// The log file path is sent to the hardware layer only after ShowCfg returns, so
				// it carries any change made there. If ShowCfg throws, the path is not sent.
				CbHardwareConfiguration.Command.SetNativeLogPath(LogCfgManager.Instance.FilePath);

			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnAccessLevel_Click(object sender, UIMouseEventArgs e) {
			try {
				Manager.Instance.ShowConfigurationAccessLevelForm();
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnCOM_Click(object sender, UIMouseEventArgs e) {
			try {
				CbHardwareConfiguration.Command.ShowCOMListForm();
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnNewHardware_Click(object sender, UIMouseEventArgs e) {
			try {
				ConfigurationManager.ShowNewForm();
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnDateTime_Click(object sender, UIMouseEventArgs e) {
			try {
				GraphicCommand.ShowDataTimeForm();
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		private void pBtnScale_Click(object sender, UIMouseEventArgs e) {
			try {
				// The metrology menu is drawn with the normal (light) shade bitmaps, and the theme is
				// restored afterwards. If ShowMetroMenu throws, the restore is skipped and the
				// light shade stays in use.
				AdvUIControls.Drawing.ColorSet.SetControlsBitmaps(AdvUIControls.Drawing.ColorSet.ThemeShade.Light);
				CbScaleConfiguration.GraphicCommand.ShowMetroMenu();
				AdvUIControls.Drawing.ColorSet.SetControlsBitmaps(AdvUIControls.Drawing.ColorSet.Theme);
			} catch (Exception err) {
				LogFile.ReportError(err);
			}
		}

		/// <summary>
		/// The page buttons have no try/catch, so an exception here is not logged by this form.
		/// </summary>
		private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e) {
			uiPagePanel1.ShowNextPage();
		}

		private void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e) {
			uiPagePanel1.ShowPreviousPage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemForm));
			this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
			this.pBtnClose = new AdvUIButton();
			this.pLblTitle = new AdvUICaption();
			this.uiPagePanel1 = new Renvaren.UIElements.UIPagePanel();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnFramework = new AdvUIButton();
			this.pBtnAccessLevel = new AdvUIButton();
			this.pBtnCOM = new AdvUIButton();
			this.pBtnDateTime = new AdvUIButton();
			this.pBtnScale = new AdvUIButton();
			this.pBtnNewHardware = new AdvUIButton();
			this.pBtnLog = new AdvUIButton();
			this.pBtnMail = new AdvUIButton();
			this.uiButtonNextPage = new AdvUIButton();
			this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
			this.uiButtonPreviousPage = new AdvUIButton();
			this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
			this.uiElementPanelControl1.Children.Add(this.pBtnClose);
			this.uiElementPanelControl1.Children.Add(this.pLblTitle);
			this.uiElementPanelControl1.Children.Add(this.uiPagePanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// pBtnClose
			// 
			this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
			this.pBtnClose.Flat = true;
			this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
			this.pBtnClose.Name = "pBtnClose";
			this.pBtnClose.TabIndex = 3;
			this.pBtnClose.Text = "CLOSE";
			this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
			// 
			// pLblTitle
			// 
			this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.TabIndex = 2;
			this.pLblTitle.Text = "SYSTEM CONFIGURATION";
			// 
			// uiPagePanel1
			// 
			this.uiPagePanel1.Children.Add(this.uiGridPanel1);
			this.uiPagePanel1.Children.Add(this.uiGridPanel3);
			this.uiPagePanel1.EnableScroll = false;
			this.uiPagePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 60, 630, 375);
			this.uiPagePanel1.Name = "uiPagePanel1";
			this.uiPagePanel1.Padding = new Renvaren.UIElements.Thickness(0);
			this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
			this.uiPagePanel1.TabIndex = 4;
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 0);
			this.uiGridPanel1.Children.Add(this.uiButtonNextPage, 1, 0);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percent, false));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 375);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiGridPanel2.Children.Add(this.pBtnFramework, 1, 2);
			this.uiGridPanel2.Children.Add(this.pBtnAccessLevel, 0, 2);
			this.uiGridPanel2.Children.Add(this.pBtnCOM, 1, 0);
			this.uiGridPanel2.Children.Add(this.pBtnDateTime, 0, 3);
			this.uiGridPanel2.Children.Add(this.pBtnScale, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnNewHardware, 0, 1);
			this.uiGridPanel2.Children.Add(this.pBtnLog, 1, 1);
			this.uiGridPanel2.Children.Add(this.pBtnMail, 1, 3);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 375);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel2.TabIndex = 3;
			// 
			// pBtnFramework
			// 
			this.pBtnFramework.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnFramework.Name = "pBtnFramework";
			this.pBtnFramework.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnFramework.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnFramework.SmartImage")));
			this.pBtnFramework.TabIndex = 1;
			this.pBtnFramework.Text = "Buzzer";
			this.pBtnFramework.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnFramework.TextImageSpacing = 5;
			this.pBtnFramework.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBeeper_Click);
			// 
			// pBtnAccessLevel
			// 
			this.pBtnAccessLevel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnAccessLevel.Name = "pBtnAccessLevel";
			this.pBtnAccessLevel.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnAccessLevel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnAccessLevel.SmartImage")));
			this.pBtnAccessLevel.TabIndex = 1;
			this.pBtnAccessLevel.Text = "Access Level";
			this.pBtnAccessLevel.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnAccessLevel.TextImageSpacing = 5;
			this.pBtnAccessLevel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnAccessLevel_Click);
			// 
			// pBtnCOM
			// 
			this.pBtnCOM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnCOM.Name = "pBtnCOM";
			this.pBtnCOM.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnCOM.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCOM.SmartImage")));
			this.pBtnCOM.TabIndex = 1;
			this.pBtnCOM.Text = "Serial Port";
			this.pBtnCOM.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnCOM.TextImageSpacing = 5;
			this.pBtnCOM.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCOM_Click);
			// 
			// pBtnDateTime
			// 
			this.pBtnDateTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnDateTime.Name = "pBtnDateTime";
			this.pBtnDateTime.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnDateTime.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnDateTime.SmartImage")));
			this.pBtnDateTime.TabIndex = 1;
			this.pBtnDateTime.Text = "Date time";
			this.pBtnDateTime.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnDateTime.TextImageSpacing = 5;
			this.pBtnDateTime.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDateTime_Click);
			// 
			// pBtnScale
			// 
			this.pBtnScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnScale.Name = "pBtnScale";
			this.pBtnScale.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnScale.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnScale.SmartImage")));
			this.pBtnScale.TabIndex = 1;
			this.pBtnScale.Text = "Metrological Management";
			this.pBtnScale.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnScale.TextImageSpacing = 5;
			this.pBtnScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnScale_Click);
			// 
			// pBtnNewHardware
			// 
			this.pBtnNewHardware.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnNewHardware.Name = "pBtnNewHardware";
			this.pBtnNewHardware.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnNewHardware.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnNewHardware.SmartImage")));
			this.pBtnNewHardware.TabIndex = 1;
			this.pBtnNewHardware.Text = "Devices";
			this.pBtnNewHardware.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnNewHardware.TextImageSpacing = 5;
			this.pBtnNewHardware.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNewHardware_Click);
			// 
			// pBtnLog
			// 
			this.pBtnLog.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnLog.Name = "pBtnLog";
			this.pBtnLog.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnLog.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnLog.SmartImage")));
			this.pBtnLog.TabIndex = 1;
			this.pBtnLog.Text = "Error notification";
			this.pBtnLog.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnLog.TextImageSpacing = 5;
			this.pBtnLog.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnLog_Click);
			// 
			// pBtnMail
			// 
			this.pBtnMail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
			this.pBtnMail.Name = "pBtnMail";
			this.pBtnMail.Padding = new Renvaren.UIElements.Thickness(6, 3, 6, 3);
			this.pBtnMail.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnMail.SmartImage")));
			this.pBtnMail.TabIndex = 1;
			this.pBtnMail.Text = "E-mail";
			this.pBtnMail.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnMail.TextImageSpacing = 5;
			this.pBtnMail.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnMail_Click);
			// 
			// uiButtonNextPage
			// 
			this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
			this.uiButtonNextPage.Flat = true;
			this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
			this.uiButtonNextPage.Name = "uiButtonNextPage";
			this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
			this.uiButtonNextPage.TabIndex = 1;
			this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
			// 
			// uiGridPanel3
			// 
			this.uiGridPanel3.Children.Add(this.uiButtonPreviousPage, 0, 0);
			this.uiGridPanel3.Children.Add(this.uiGridPanel4, 1, 0);
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 375);
			this.uiGridPanel3.Name = "uiGridPanel3";
			this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel3.TabIndex = 1;
			// 
			// uiButtonPreviousPage
			// 
			this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
			this.uiButtonPreviousPage.Flat = true;
			this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 50, 375);
			this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
			this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
			this.uiButtonPreviousPage.TabIndex = 2;
			this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
			// 
			// uiGridPanel4
			// 
			this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 580, 375);
			this.uiGridPanel4.Name = "uiGridPanel4";
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel4.TabIndex = 3;
			// 
			// SystemForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SystemForm";
			this.Text = "System configuration";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
	
}
