/*
 * Builds a tools panel: a caption above a four-row grid of eight access-level buttons, each of
 * whose click handlers runs a command from the shared Manager singleton or opens an editor or list
 * window. The constructor creates the controls in InitializeComponent and then replaces their
 * hard-coded English captions with localized Resource strings. The standby button's enabled state
 * is not set at construction; CheckItem sets it whenever it is called.
 */
using Catalogue.ErrorManager.Configuration;
using DoubleWeighing.Command;
using DoubleWeighing.Localization;
using Renvaren.UIElements;
using Shortcuts;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Manager = DoubleWeighing.Command.Manager;

namespace DoubleWeighing.UI
{
    /// <summary>
    /// Panel with tools of the applicaiton
    /// </summary>
    internal class ToolsPanel : UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUICaption uiLabelCaptionTools;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton uiButtonSetup;
        private AccessLvl.AdvUIButton uiButtonServiceActivation;
        private AccessLvl.AdvUIButton uiButtonColorsSet;
        private AccessLvl.AdvUIButton uiButtonShortcut;
        private AccessLvl.AdvUIButton uiButtonStandby;
        private AccessLvl.AdvUIButton uiButtonAccessLevel;
        private AccessLvl.AdvUIButton uiButtonErrorManager;
        private AccessLvl.AdvUIButton uiButtonExeShortcut;

        /// <summary>
        /// Initialization of a new instance of the object ToolsPanel
        /// </summary>
        public ToolsPanel()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the buttons and caption are created there
            // and would still be null before it.
            initResource();
        }

        /// <summary>
        /// Enables the standby button unless the scale runs under NTEP rules
        /// </summary>
        public void CheckItem()
        {
            // Recomputed only on each call: with IsLawNTEP true the standby button is disabled,
            // otherwise it is enabled.
            uiButtonStandby.Enabled = !CbScale.Info.IsLawNTEP;
        }

        private void initResource()
        {
            uiButtonAccessLevel.Text = Resource.txt_AccessLevel;
            uiButtonColorsSet.Text = Resource.txt_ColorSet;
            uiButtonServiceActivation.Text = Resource.txt_ServiceActivation;
            uiButtonSetup.Text = Resource.txt_Setup;
            uiButtonShortcut.Text = Resource.txt_Shortcut_in_Tools;
            uiButtonStandby.Text = Resource.txt_PowerOff;
            uiButtonErrorManager.Text = Resource.txt_ErrorManager;
            uiButtonExeShortcut.Text = Resource.txt_ExeShortcut;
            uiLabelCaptionTools.Text = Resource.txt_Tools;
        }

        private void uiButtonSetup_Click(object sender, UIMouseEventArgs e)
        {
            // Each handler ignores sender and event args and executes its command with a null
            // parameter.
            Manager.Instance.Config.Execute(null);
        }

        private void uiButtonServiceActivation_Click(object sender, UIMouseEventArgs e)
        {
            Manager.Instance.ServiceActivation.Execute(null);
        }

        private void uiButtonShortcut_Click(object sender, UIMouseEventArgs e)
        {
            Manager.Instance.Shortcut.Execute(null);
        }

        private void uiButtonStandby_Click(object sender, UIMouseEventArgs e)
        {
            Manager.Instance.Standby.Execute(null);
        }

        private void uiButtonAccessLevel_Click(object sender, UIMouseEventArgs e)
        {
            Manager.Instance.AccessLevel.Execute(null);
        }

        private void uiButtonColorsSet_Click(object sender, UIMouseEventArgs e)
        {
            Manager.Instance.ColorSet.Execute(null);
        }

        private void uiButtonErrorMessages_Click(object sender, UIMouseEventArgs e)
        {
            // The error manager button is wired to this handler, whose name differs from the
            // button's.
            ErrorManagerEditor.Show();
        }

        private void uiButtonExeShortcut_Click(object sender, UIMouseEventArgs e)
        {
            // A new List window is created on every click rather than reusing an earlier one.
            List exeShortcutShow = new List(false);
            exeShortcutShow.Show();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and when it exists; base
            // disposal runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the setup button gets an explicit AccessLevel, SETUP; the Text values set here are
        /// overwritten by initResource.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolsPanel));
            this.uiLabelCaptionTools = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonSetup = new AccessLvl.AdvUIButton();
            this.uiButtonServiceActivation = new AccessLvl.AdvUIButton();
            this.uiButtonColorsSet = new AccessLvl.AdvUIButton();
            this.uiButtonShortcut = new AccessLvl.AdvUIButton();
            this.uiButtonStandby = new AccessLvl.AdvUIButton();
            this.uiButtonAccessLevel = new AccessLvl.AdvUIButton();
            this.uiButtonErrorManager = new AccessLvl.AdvUIButton();
            this.uiButtonExeShortcut = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiLabelCaptionTools
            // 
            this.uiLabelCaptionTools.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaptionTools.Name = "uiLabelCaptionTools";
            this.uiLabelCaptionTools.TabIndex = 8;
            this.uiLabelCaptionTools.Text = "TOOLS";
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.uiButtonSetup);
            this.uiUniformGrid1.Children.Add(this.uiButtonServiceActivation);
            this.uiUniformGrid1.Children.Add(this.uiButtonColorsSet);
            this.uiUniformGrid1.Children.Add(this.uiButtonShortcut);
            this.uiUniformGrid1.Children.Add(this.uiButtonStandby);
            this.uiUniformGrid1.Children.Add(this.uiButtonAccessLevel);
            this.uiUniformGrid1.Children.Add(this.uiButtonErrorManager);
            this.uiUniformGrid1.Children.Add(this.uiButtonExeShortcut);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 330);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 9;
            // 
            // uiButtonSetup
            // 
            this.uiButtonSetup.AccessLevel = AccessLvl.AccessLevelEnum.SETUP;
            this.uiButtonSetup.ClickAction = null;
            this.uiButtonSetup.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonSetup.Name = "uiButtonSetup";
            this.uiButtonSetup.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSetup.SmartImage")));
            this.uiButtonSetup.TabIndex = 2;
            this.uiButtonSetup.Text = "Options";
            this.uiButtonSetup.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonSetup.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSetup_Click);
            // 
            // uiButtonServiceActivation
            // 
            this.uiButtonServiceActivation.ClickAction = null;
            this.uiButtonServiceActivation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonServiceActivation.Name = "uiButtonServiceActivation";
            this.uiButtonServiceActivation.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonServiceActivation.SmartImage")));
            this.uiButtonServiceActivation.TabIndex = 2;
            this.uiButtonServiceActivation.Text = "Service activation";
            this.uiButtonServiceActivation.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonServiceActivation.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonServiceActivation_Click);
            // 
            // uiButtonColorsSet
            // 
            this.uiButtonColorsSet.ClickAction = null;
            this.uiButtonColorsSet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonColorsSet.Name = "uiButtonColorsSet";
            this.uiButtonColorsSet.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonColorsSet.SmartImage")));
            this.uiButtonColorsSet.TabIndex = 2;
            this.uiButtonColorsSet.Text = "Colors set";
            this.uiButtonColorsSet.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonColorsSet.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonColorsSet_Click);
            // 
            // uiButtonShortcut
            // 
            this.uiButtonShortcut.ClickAction = null;
            this.uiButtonShortcut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonShortcut.Name = "uiButtonShortcut";
            this.uiButtonShortcut.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonShortcut.SmartImage")));
            this.uiButtonShortcut.TabIndex = 2;
            this.uiButtonShortcut.Text = "Shortcut";
            this.uiButtonShortcut.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonShortcut.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonShortcut_Click);
            // 
            // uiButtonStandby
            // 
            this.uiButtonStandby.ClickAction = null;
            this.uiButtonStandby.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonStandby.Name = "uiButtonStandby";
            this.uiButtonStandby.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonStandby.SmartImage")));
            this.uiButtonStandby.TabIndex = 2;
            this.uiButtonStandby.Text = "Standby";
            this.uiButtonStandby.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonStandby.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonStandby_Click);
            // 
            // uiButtonAccessLevel
            // 
            this.uiButtonAccessLevel.ClickAction = null;
            this.uiButtonAccessLevel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonAccessLevel.Name = "uiButtonAccessLevel";
            this.uiButtonAccessLevel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAccessLevel.SmartImage")));
            this.uiButtonAccessLevel.TabIndex = 2;
            this.uiButtonAccessLevel.Text = "Access level";
            this.uiButtonAccessLevel.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonAccessLevel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAccessLevel_Click);
            // 
            // uiButtonErrorManager
            // 
            this.uiButtonErrorManager.ClickAction = null;
            this.uiButtonErrorManager.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonErrorManager.Name = "uiButtonErrorManager";
            this.uiButtonErrorManager.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonErrorManager.SmartImage")));
            this.uiButtonErrorManager.TabIndex = 2;
            this.uiButtonErrorManager.Text = "Error manager";
            this.uiButtonErrorManager.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonErrorManager.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonErrorMessages_Click);
            // 
            // uiButtonExeShortcut
            // 
            this.uiButtonExeShortcut.ClickAction = null;
            this.uiButtonExeShortcut.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonExeShortcut.Name = "uiButtonExeShortcut";
            this.uiButtonExeShortcut.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExeShortcut.SmartImage")));
            this.uiButtonExeShortcut.TabIndex = 2;
            this.uiButtonExeShortcut.Text = "Shortcut execution";
            this.uiButtonExeShortcut.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonExeShortcut.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExeShortcut_Click);
            // 
            // ToolsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiUniformGrid1);
            this.Children.Add(this.uiLabelCaptionTools);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();

        }
    }
}
