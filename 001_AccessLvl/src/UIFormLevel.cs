/*
 * Full-screen modal picker with one button per access level. Each button's Tag holds its level
 * number. A click asks Manager.GetPwdLevel for the password level and applies the change with
 * SetCurrentLevel; the form closes on success and restores the highlight on failure. Buttons are
 * enabled according to Manager.hasPassword for the first configuration record, and init marks the
 * button of the current level.
 */
using System;
using AccessLvl.Configuration;
using AdvUIControls;
using AdvUIControls.Drawing;
using DesignPatterns;
using Log;
using Renvaren.UIElements;

namespace AccessLvl
{


    internal class UIFormLevel : AdvUIForm
    {
        /// <summary>
        /// First configuration record, passed to SetCurrentLevel; stays null when the repository is
        /// missing or empty.
        /// </summary>
        private readonly AccessLvl.Configuration.AccessLevel pAccessLevel;

        public UIFormLevel()
        {
            InitializeComponent();
            init();
            initResources();
            // Set event handlers
            pButton1.Click += new UIMouseEventHandler(pButton_Click);
            pButton2.Click += new UIMouseEventHandler(pButton_Click);
            pButton3.Click += new UIMouseEventHandler(pButton_Click);
            pButton4.Click += new UIMouseEventHandler(pButton_Click);
            Configuration.Repository pRepository = Singleton<Configuration.Database>.Instance.Repository;
            // With no record the constructor returns early, leaving the buttons in their designer
            // state.
            if (pRepository == null || pRepository.Count() == 0)
                return;
            pAccessLevel = pRepository.ToList()[0];

            // With access control disabled hasPassword is false for every level, so all four
            // buttons are disabled.
            pButton1.Enabled = Manager.Instance.hasPassword((int)AccessLevelEnum.BASE, pAccessLevel);

            pButton2.Enabled = Manager.Instance.hasPassword((int)AccessLevelEnum.ADVANCED, pAccessLevel);
            
            pButton3.Enabled = Manager.Instance.hasPassword((int)AccessLevelEnum.SETUP, pAccessLevel);
            pButton4.Enabled = Manager.Instance.hasPassword((int)AccessLevelEnum.READONLY, pAccessLevel);

        }

        void initResources()
        {

            pButton1.Text = Localization.Resource.pRadioLevel1;
            pButton2.Text = Localization.Resource.pRadioLevel2;
            pButton3.Text = Localization.Resource.pRadioLevel3;
            pButton4.Text = Localization.Resource.pRadioLevel4;
            
            uiLabelCaption.Text = Localization.Resource.uiLabelCaptionSet;
            uiButtonBack.Text = Localization.Resource.uiButtonClose;
        }


        /// <summary>
        /// Resets all four buttons to the plain look, then highlights the one matching
        /// CurrentLevel; while disabled CurrentLevel is 5, no case matches and nothing is
        /// highlighted.
        /// </summary>
        private void init()
        {
            pButton1.BackColor = pButton2.BackColor = pButton3.BackColor = pButton4.BackColor = pButton1.OriginalMaterialBackColor;

            pButton1.BorderThickness = pButton2.BorderThickness = pButton3.BorderThickness = pButton4.BorderThickness = 0;

            AdvUIButton selected = null;
            switch (Manager.Instance.CurrentLevel)
            {
                case (int)AccessLevelEnum.BASE: selected = pButton1; break;
                case (int)AccessLevelEnum.ADVANCED: selected = pButton2; break;
                case (int)AccessLevelEnum.SETUP: selected = pButton3; break;
                case (int)AccessLevelEnum.READONLY: selected = pButton4; break;


            }
            if (selected == null)
                return;
            selected.BackColor = selected.BackColor.ChangeColorBrightness(0.1f);
            selected.BorderThickness = 3;
            selected.BorderColor = ColorSet.ThemeAccentColor;

        }

        /// <summary>
        /// The Tag strings "1" to "4" parse to the requested level. Lowering the level gets -1 from
        /// GetPwdLevel and changes without a prompt.
        /// </summary>
        void pButton_Click(object sender, UIMouseEventArgs e)
        {
            int level = Convert.ToInt32(((UIControl)sender).Tag);


            int pwdLevel = Manager.Instance.GetPwdLevel(level);

            if (!Manager.Instance.SetCurrentLevel(pwdLevel, level, pAccessLevel))
            {
                init();
                return;

            }

            Close();
        }

        private void uiButtonBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Also detaches the Close button handler that InitializeComponent attached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            this.uiButtonBack.Click -= new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
        }
        #region Designer generated code

        /// <summary>
        /// Stacks the four level buttons in equal grid rows, with Tags 1 to 4 matching
        /// AccessLevelEnum, above the caption and Close button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIFormLevel));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pButton1 = new AdvUIButton();
            this.pButton2 = new AdvUIButton();
            this.pButton3 = new AdvUIButton();
            this.pButton4 = new AdvUIButton();
            this.uiButtonBack = new AdvUIControls.AdvUIButton();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Children.Add(this.uiButtonBack);
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(10);
            this.uiGridPanel1.Children.Add(this.pButton1, 0, 0);
            this.uiGridPanel1.Children.Add(this.pButton2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pButton3, 0, 2);
            this.uiGridPanel1.Children.Add(this.pButton4, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fractional, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 45, 0, 60, 640, 375);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fractional, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fractional, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fractional, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fractional, true));
            this.uiGridPanel1.TabIndex = 3;
            this.pButton1.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Bold);
            this.pButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 73);
            this.pButton1.Name = "pButton1";
            this.pButton1.SmartImage = ((System.Drawing.Image)(resources.GetObject("pButton1.SmartImage")));
            this.pButton1.TabIndex = 1;
            this.pButton1.Tag = "1";
            this.pButton1.Text = "Level 1";
            this.pButton2.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Bold);
            this.pButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 73);
            this.pButton2.Name = "pButton2";
            this.pButton2.SmartImage = ((System.Drawing.Image)(resources.GetObject("pButton2.SmartImage")));
            this.pButton2.TabIndex = 1;
            this.pButton2.Tag = "2";
            this.pButton2.Text = "Level 2";
            this.pButton3.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Bold);
            this.pButton3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 73);
            this.pButton3.Name = "pButton3";
            this.pButton3.SmartImage = ((System.Drawing.Image)(resources.GetObject("pButton3.SmartImage")));
            this.pButton3.TabIndex = 1;
            this.pButton3.Tag = "3";
            this.pButton3.Text = "Level 3";
            this.pButton4.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Bold);
            this.pButton4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 73);
            this.pButton4.Name = "pButton4";
            this.pButton4.SmartImage = ((System.Drawing.Image)(resources.GetObject("pButton4.SmartImage")));
            this.pButton4.TabIndex = 1;
            this.pButton4.Tag = "4";
            this.pButton4.Text = "Level 4";
            this.uiButtonBack.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonBack.Flat = true;
            this.uiButtonBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.TabIndex = 1;
            this.uiButtonBack.Text = "CLOSE";
            this.uiButtonBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 2;
            this.uiLabelCaption.Text = "ACCESS LEVEL";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UIFormLevel";
            this.Text = "Access Level";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region Class-specific declarations
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUIButton uiButtonBack;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        AdvUIButton pButton1;
        AdvUIButton pButton2;
        AdvUIButton pButton3;
        AdvUIButton pButton4;
        #endregion Class-specific declarations
    }
}
