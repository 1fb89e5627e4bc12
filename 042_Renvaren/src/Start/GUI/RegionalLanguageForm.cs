/*
 * Full-screen dialog for regional and language options, built like NetworkForm. ShowForm shows it
 * modally and returns pReboot. Save asks UIRegionalLanguagePanel to apply the system language,
 * sets pReboot and closes. Back closes with pReboot left false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Start.GUI
{
    #region Using Directives
	using System.Text;

	using System.Resources;
	using System.Net.Sockets;
	using System.Net.NetworkInformation;

	using Renvaren.UIElements;
	using Renvaren.UIElements.Controls;
	using Renvaren.Controls.OutlookControls;
	using Renvaren.Threading;
	using Renvaren.Drawing;
	using Renvaren.Licensing;

	using Renvaren.Controls.Framework;
    using Microsoft.Win32;
    using Renvaren.Controls.MessageBox;
	
	#endregion

    public class RegionalLanguageForm : Form
    {
        private bool pReboot;
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIButton pBtnBack;
        private Renvaren.UIElements.UIButton pBtnSave;
        private UIRegionalLanguagePanel pRegionalLanguagePanel;
        private Renvaren.UIElements.UIButton pBtnLangSetting;

        public RegionalLanguageForm()
        {
            InitializeComponent();

            Bounds = Screen.PrimaryScreen.WorkingArea;
            // Hidden after layout, which leaves the middle column of the button row empty; its
            // text is still localized below.
            pBtnLangSetting.Visible = false;
            pRegionalLanguagePanel.Visible = true;
            pRegionalLanguagePanel.Title = StartResourceManager.Instance.GetString("RegionalLanguageTitle");
            pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            pBtnSave.Text = StartResourceManager.Instance.GetString("Save");
            pBtnLangSetting.Text = StartResourceManager.Instance.GetString("LanguageCtrlPanel");

            // Explicitly false, so ShowForm reports true only after Save.
            pReboot = false;

            Refresh();
        }

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
           
            // pReboot is set only after this call returns; if the call throws, Close is not
            // reached and pReboot stays false.
            pRegionalLanguagePanel.SetSystemLanguage();

            pReboot = true;
            Close();
        }


        private void pBtnLangSetting_Click(object sender, UIMouseEventArgs e)
        {
            // Starts a separate settings process; the form stays open and pReboot is unchanged.
            ProcessManager.startInternational();
        }

        public bool ShowForm()
        {
            ShowDialog();
            return pReboot;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same layout as NetworkForm, with pBtnLangSetting added to the middle, percentage-sized
        /// column of the button row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionalLanguageForm));
            uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            pBtnBack = new Renvaren.UIElements.UIButton();
            pBtnSave = new Renvaren.UIElements.UIButton();
            pBtnLangSetting = new Renvaren.UIElements.UIButton();
            pRegionalLanguagePanel = new UIRegionalLanguagePanel();
            uiElementPanelControl1.SuspendElementLayout();
            pRegionalLanguagePanel.SuspendLayout();
            SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            uiElementPanelControl1.Children.Add(uiGridPanel1);
            uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            uiElementPanelControl1.Name = "uiElementPanelControl1";
            uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            uiGridPanel1.Children.Add(uiGridPanel2, 0, 1);
            uiGridPanel1.Children.Add(pRegionalLanguagePanel, 0, 0);
            uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            uiGridPanel1.Name = "uiGridPanel1";
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60d, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel2
            // 
            uiGridPanel2.Children.Add(pBtnBack, 0, 0);
            uiGridPanel2.Children.Add(pBtnSave, 2, 0);
            uiGridPanel2.Children.Add(pBtnLangSetting, 1, 0);
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200d, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200d, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            uiGridPanel2.Name = "uiGridPanel2";
            uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.TabIndex = 3;
            // 
            // pBtnBack
            // 
            pBtnBack.BackColor = System.Drawing.Color.Transparent;
            pBtnBack.BorderColor = System.Drawing.Color.Transparent;
            pBtnBack.BorderThickness = 0;
            pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            pBtnBack.FocusedBackground.BorderThickness = 0;
            pBtnBack.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            pBtnBack.Image = (System.Drawing.Image)resources.GetObject("pBtnBack.Image");
            pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            pBtnBack.Name = "pBtnBack";
            pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            pBtnBack.TabIndex = 2;
            pBtnBack.Text = "Indietro";
            pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            pBtnBack.TextImageSpacing = 5;
            pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnBack_Click);
            // 
            // pBtnSave
            // 
            pBtnSave.BackColor = System.Drawing.Color.Transparent;
            pBtnSave.BorderColor = System.Drawing.Color.Transparent;
            pBtnSave.BorderThickness = 0;
            pBtnSave.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            pBtnSave.FocusedBackground.BorderThickness = 0;
            pBtnSave.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            pBtnSave.ForeColor = System.Drawing.Color.LightSteelBlue;
            pBtnSave.Image = (System.Drawing.Image)resources.GetObject("pBtnSave.Image");
            pBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            pBtnSave.Name = "pBtnSave";
            pBtnSave.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            pBtnSave.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            pBtnSave.TabIndex = 1;
            pBtnSave.Text = "Salva";
            pBtnSave.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            pBtnSave.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            pBtnSave.TextImageSpacing = 5;
            pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnSave_Click);
            // 
            // pBtnLangSetting
            // 
            pBtnLangSetting.BackColor = System.Drawing.Color.Transparent;
            pBtnLangSetting.BorderColor = System.Drawing.Color.Transparent;
            pBtnLangSetting.BorderThickness = 0;
            pBtnLangSetting.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            pBtnLangSetting.FocusedBackground.BorderThickness = 0;
            pBtnLangSetting.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            pBtnLangSetting.ForeColor = System.Drawing.Color.LightSteelBlue;
            pBtnLangSetting.Image = (System.Drawing.Image)resources.GetObject("pBtnLangSetting.Image");
            pBtnLangSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            pBtnLangSetting.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 240, 60);
            pBtnLangSetting.Name = "pBtnLangSetting";
            pBtnLangSetting.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            pBtnLangSetting.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            pBtnLangSetting.TabIndex = 1;
            pBtnLangSetting.Text = "Pannello Lingue";
            pBtnLangSetting.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            pBtnLangSetting.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            pBtnLangSetting.TextImageSpacing = 5;
            pBtnLangSetting.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnLangSetting_Click);
            // 
            // pRegionalLanguagePanel
            // 
            pRegionalLanguagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            pRegionalLanguagePanel.Name = "pRegionalLanguagePanel";
            pRegionalLanguagePanel.TabIndex = 4;
            pRegionalLanguagePanel.Title = "Opzioni internazionali e della lingua";
            // 
            // RegionalLanguageForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(640, 480);
            ControlBox = false;
            Controls.Add(uiElementPanelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimizeBox = false;
            Name = "RegionalLanguageForm";
            Text = "NetworkForm";
            uiElementPanelControl1.ResumeElementLayout(false);
            pRegionalLanguagePanel.ResumeLayout();
            ResumeLayout(false);
        }
	}
}
