/*
 * Shows a full-screen, borderless window that hosts the internal scale menu panel above a bottom
 * row of Close and Save buttons, all working on one Scale. The constructor builds the controls,
 * hands the scale to the panel, then keeps it for the two button handlers. Save writes the scale's
 * parameters and leaves the window open. Close first asks about unsaved changes when the scale
 * reports any. Exceptions in either handler go to LogFile.ShowError rather than propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using CbScaleConfiguration.Panel;
using DorteTor.AdvUIControls.Messagebox;
using CbScaleConfiguration.Resource;
using Log;
using CbScaleConfiguration.Panel.InternalScale;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    /// <summary>
    /// Formulaire de configuration du menu de la balance interne dans le
    /// paramétrage des balances
    /// </summary>
    internal class InternalScaleMenuForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Balance en cours de paramétrage
        /// </summary>
        private CbScaleCommunication.Scale pScale;
        


        /// <summary>Champ requis du concepteur.</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only control added to the form itself; its children are the button grid and the menu
        /// panel.
        /// </summary>
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UITextBoxButton uiTextBoxButton1;
        private UIUniformGrid pGrid;
        private AdvUIButton pBtnClose;
        private InternalScaleMenuPanel internalScaleMenu1;
        private AdvUIButton pSave;


        /// <summary>
        /// Constructeur de l'IHM de paramétrage du menu de la balance interne
        /// </summary>
        /// <param name="scale">Balance à paramétrer</param>
        internal InternalScaleMenuForm(CbScaleCommunication.Scale scale)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates internalScaleMenu1; the panel
            // receives the same scale the buttons later save.
            this.internalScaleMenu1.Init(scale);
            pScale = scale;
            
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

     

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalScaleMenuForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGrid = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pSave = new DorteTor.AdvUIControls.AdvUIButton();
            this.internalScaleMenu1 = new CbScaleConfiguration.Panel.InternalScale.InternalScaleMenuPanel();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.internalScaleMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pGrid);
            this.uiElementPanelControl1.Children.Add(this.internalScaleMenu1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGrid
            // 
            this.pGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGrid.Children.Add(this.pBtnClose);
            this.pGrid.Children.Add(this.pSave);
            this.pGrid.EnableScroll = false;
            this.pGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.pGrid.Name = "pGrid";
            this.pGrid.Rows = 1;
            this.pGrid.TabIndex = 1;
            // 
            // pBtnClose
            // 
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 307, 44);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClose.SmartImage")));
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pSave
            // 
            this.pSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 307, 44);
            this.pSave.Name = "pSave";
            this.pSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pSave.SmartImage")));
            this.pSave.TabIndex = 1;
            resources.ApplyResources(this.pSave, "pSave");
            this.pSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSave_Click);
            // 
            // internalScaleMenu1
            // 
            this.internalScaleMenu1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.internalScaleMenu1.Name = "internalScaleMenu1";
            this.internalScaleMenu1.TabIndex = 2;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.SelectValue;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.No;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;
            // 
            // InternalScaleMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InternalScaleMenuForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.internalScaleMenu1.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Callback

        
        /// <summary>
        /// Automate callback appelé sur clic du bouton de fermeture
        /// </summary>
        /// <param name="sender">Emetteur - Non utilisé</param>
        /// <param name="e">Paramètres - Non utilisé</param>
        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // With no pending changes the window closes straight away, without a prompt.
                if (pScale.IsConfigurationModified)
                {
                    DialogResult result = YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg);

                    // Cancel returns before Close and keeps the window open; No falls through to
                    // Close without saving.
                    if (result != DialogResult.Cancel)
                    {
                        if (result == DialogResult.Yes)
                        {
                            pScale.SaveParameters();                            
                            OkMessage.ShowDialog(Resource.Resource.save_ok);
                        }
                    }
                    else
                        return;

                }
                // Close sits inside the try, so if saving throws, the error is logged and the
                // window stays open.
                this.Close();
            }

            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        #endregion

        private void pSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                
                // Saves whether or not IsConfigurationModified is set, and keeps the form open for
                // further edits.
                pScale.SaveParameters();                
                OkMessage.ShowDialog(Resource.Resource.save_ok);
            }

            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
