/*
 * Shows a menu of three buttons for one scale, each opening a modal dialog that edits part of that
 * scale's configuration. Init stores the scale and adds its instance name to the title. The click
 * handlers later hand that stored scale to the dialogs, so Init is expected to run before any
 * button is used. Any exception raised while building or showing a dialog is caught and passed to
 * LogFile.ShowError, so the menu stays open.
 */
using System;
using CbScaleConfiguration.Form.Scale;
using CbScaleConfiguration.Form.Scale.SumScale;
using Log;

namespace CbScaleConfiguration.Panel.SumScale
{
    internal class SumScaleMenu : Renvaren.UIElements.UIUserPanel 
    {
        /// <summary>
        /// Scale stored by Init and passed to every dialog opened from this menu.
        /// </summary>
        private CbScaleCommunication.Scale pScale;
        #region UI

        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean-up benutzte Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSpecific;
        private DorteTor.AdvUIControls.AdvUIButton pBtnStability;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSettings;
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SumScaleMenu));
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnSpecific = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnStability = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnSettings = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnSpecific);
            this.uiUniformGrid1.Children.Add(this.pBtnStability);
            this.uiUniformGrid1.Children.Add(this.pBtnSettings);
            this.uiUniformGrid1.Columns = 3;
            // 
            // uiUniformGrid1.Layout
            // 
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 3;
            // 
            // pBtnSpecific
            // 
            // 
            // pBtnSpecific.Layout
            // 
            this.pBtnSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 133);
            this.pBtnSpecific.Name = "pBtnSpecific";
            this.pBtnSpecific.TabIndex = 1;
            resources.ApplyResources(this.pBtnSpecific, "pBtnSpecific");
            this.pBtnSpecific.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSpecific_Click);
            // 
            // pBtnStability
            // 
            // 
            // pBtnStability.Layout
            // 
            this.pBtnStability.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 133);
            this.pBtnStability.Name = "pBtnStability";
            this.pBtnStability.TabIndex = 4;
            resources.ApplyResources(this.pBtnStability, "pBtnStability");
            this.pBtnStability.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnStability_Click);
            // 
            // pBtnSettings
            // 
            // 
            // pBtnSettings.Layout
            // 
            this.pBtnSettings.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 133);
            this.pBtnSettings.Name = "pBtnSettings";
            this.pBtnSettings.TabIndex = 1;
            resources.ApplyResources(this.pBtnSettings, "pBtnSettings");
            this.pBtnSettings.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSettings_Click);
            // 
            // pLblTitle
            // 
            // 
            // pLblTitle.Layout
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // SumScaleMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid1);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }
        #endregion
        #region Init

        public SumScaleMenu()
        {
            InitializeComponent();
        }
        public void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            // The name is appended to the resource title rather than replacing it, so a second
            // Init call would add the name a second time.
            pLblTitle.Text += pScale.InstanceName.ToString();

        } 
        #endregion
        #region Events
        /// <summary>
        /// Opens the specific-settings dialog and hands it the stored scale before showing it
        /// modally.
        /// </summary>
        private void pBtnSpecific_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                SpecificSumForm lForm = new SpecificSumForm();
                lForm.Init(pScale);
                lForm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
        /// <summary>
        /// Same pattern as the specific button, but opens the stability dialog.
        /// </summary>
        private void pBtnStability_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                SumStabilityForm lForm = new SumStabilityForm();
                lForm.Init(pScale);
                lForm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
        private void pBtnSettings_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // This form takes the scale through its constructor, not an Init call, plus a flag
                // that is true only when the instrument is not a legal instrument.
                SumSettingForm lForm = new SumSettingForm(pScale, !CbWeightViewer.MetroVersionManager.IsLegalInstrument);
                lForm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }

        } 

        #endregion

    }
}
