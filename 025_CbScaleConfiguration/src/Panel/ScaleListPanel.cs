/*
 * Shows the scales from ScaleManager.Instance.ScaleList as a clickable list and opens a modal
 * configuration dialog for the scale the user taps. Init must run before the list shows anything,
 * because it binds the data source. A click puts the scale into parameter mode first. It then
 * picks a dialog from the scale type, and for serial scales from the protocol string. After the
 * dialog closes, the scale leaves parameter mode. Errors are logged and shown, and the selection
 * is reset afterwards.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using CbWeightViewer;
using DorteTor.AdvUIControls;
using Log;
using CbScaleCommunication;

namespace CbScaleConfiguration.Panel
{
    class ScaleListPanel:UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private AdvUICaption pLblTitle;
        private AdvUIListView pLstComponent;

        /// <summary>
        /// Row template for unselected items. pScaleSelectedTemplate is used for the selected row,
        /// and both are wired to the list in InitializeComponent.
        /// </summary>
        private Template.ScaleTemplate pScaleTemplate;
        private Template.ScaleTemplate pScaleSelectedTemplate;

        public ScaleListPanel()
        {
            //
            // Required for Windows Form Designerc support
            //

            InitializeComponent();
        }

        /// <summary>
        /// ScaleListForm.Init calls this, and it runs again after every add or delete, so rebinding
        /// here is how the list picks up changes.
        /// </summary>
        internal void Init()
        {
            pLstComponent.DataSource = ScaleManager.Instance.ScaleList;
        }

        private void pLstComponent_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            manageSelection();
        }

        /// <summary>
        /// every time there is a click on list item this methode is called
        /// it will proceed to show the different scales configuration forms
        /// </summary>
        private void manageSelection()
        {
            // With nothing selected the index is -1, and the method returns before the
            // try/finally, so no reset is needed.
            if (pLstComponent.SelectedIndex < 0)
            {
                return;
            }
            try
            {
                try
                {

                    // The as-cast yields null for items that are not a Scale, and that early
                    // return still passes through the finally below.
                    CbScaleCommunication.Scale scale = pLstComponent.SelectedItem as CbScaleCommunication.Scale;
                    if (scale == null)
                    {
                        return;
                    }
                    // Parameter mode wraps the whole dialog. Because every dialog is shown with
                    // ShowDialog, ExitParamMode runs only after the user closes it.
                    scale.EnterParamMode();

                    switch (scale.Type)
                    {
                        case ScaleDefinition.ScaleType.Internal:
                            {
                                Form.Scale.InternalScale.InternalScaleMenuForm frm = new Form.Scale.InternalScale.InternalScaleMenuForm(scale);
                                frm.ShowDialog();
                            }
                            break;
                        case ScaleDefinition.ScaleType.Sum:
                            {
                                Form.Scale.SumScale.SumScaleMenuForm frm = new Form.Scale.SumScale.SumScaleMenuForm(scale);
                                frm.ShowDialog();
                            }
                            break;
                        case ScaleDefinition.ScaleType.SumEx:
                            {
                                Form.Scale.SumScale.CfgSumScaleMenuForm frm = new Form.Scale.SumScale.CfgSumScaleMenuForm(scale);
                                frm.ShowDialog();
                            }
                            break;
                        case ScaleDefinition.ScaleType.Serial:
                            // String matching is case-sensitive. Any other value, including null,
                            // falls to the generic SerialScaleParamForm.
                            switch (scale.PARAM_PROTOCOL)
                            {
                                case "CMA":
                                    Form.Scale.SerialScale.CmaForm frmCMA = new Form.Scale.SerialScale.CmaForm();
                                    frmCMA.Init(scale);
                                    frmCMA.ShowDialog();
                                    break;
                                case "ESTESA":
                                    Form.Scale.SerialScale.EstesaForm frmEstesa = new Form.Scale.SerialScale.EstesaForm();
                                    // EstesaForm.Init takes an extra false argument that the other
                                    // serial forms do not.
                                    frmEstesa.Init(scale, false);
                                    frmEstesa.ShowDialog();
                                    break;
                                case "CB":
                                    Form.Scale.SerialScale.CbForm frmCB = new Form.Scale.SerialScale.CbForm();
                                    frmCB.Init(scale);
                                    frmCB.ShowDialog();
                                    break;
                                case "PGE_EHP":
                                    Form.Scale.SerialScale.PgeEhpForm frmPgeEhp = new Form.Scale.SerialScale.PgeEhpForm();
                                    frmPgeEhp.Init(scale);
                                    frmPgeEhp.ShowDialog();
                                    break;
                                default:
                                    Form.Scale.SerialScale.SerialScaleParamForm frm = new Form.Scale.SerialScale.SerialScaleParamForm();
                                    frm.Init(scale);
                                    frm.ShowDialog();
                                    break;
                            }
                            break;
                        case ScaleDefinition.ScaleType.Network:
                            Form.Scale.NetScale.NetScaleForm frmNetScale = new Form.Scale.NetScale.NetScaleForm();
                            frmNetScale.Init(scale);
                            frmNetScale.ShowDialog();
                            break;
                        // Scale types with no dialog still enter and then leave parameter mode
                        // with nothing shown in between.
                        default:
                            break;
                    }
                    scale.ExitParamMode();
                }
                catch (Exception ex)
                {
                    // The exception is swallowed after logging, so a failing dialog does not
                    // escape the click handler.
                    LogFile.ShowError(ex);
                }
            }
            finally
            {
                // Every path past the index check clears the selection: normal return, null item,
                // or exception.
                pLstComponent.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UIElement Designer generated code
        /// <summary>
        /// Designer layout: a 40-pixel title across the top, with the list starting 45 pixels down
        /// and stretching to fill the 640x480 panel.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleListPanel));
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pLstComponent = new DorteTor.AdvUIControls.AdvUIListView();
            this.pScaleTemplate = new CbScaleConfiguration.Template.ScaleTemplate();
            this.pScaleSelectedTemplate = new CbScaleConfiguration.Template.ScaleTemplate();
            this.pScaleTemplate.SuspendLayout();
            this.pScaleSelectedTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // this.pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // this.pLstComponent
            // 
            this.pLstComponent.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
            this.pLstComponent.DataTemplate = this.pScaleTemplate;
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.SelectedDataTemplate = this.pScaleSelectedTemplate;
            this.pLstComponent.TabIndex = 4;
            this.pLstComponent.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pLstComponent_Click);
            // 
            // this.pScaleTemplate
            // 
            this.pScaleTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 60);
            this.pScaleTemplate.Name = "pScaleTemplate";
            this.pScaleTemplate.TabIndex = 5;
            // 
            // this.pScaleSelectedTemplate
            // 
            this.pScaleSelectedTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 60);
            this.pScaleSelectedTemplate.Name = "pScaleSelectedTemplate";
            // 
            // this
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pLblTitle);
            this.Children.Add(this.pLstComponent);
            this.Size = new System.Drawing.Size(640, 480);
            this.pScaleTemplate.ResumeLayout();
            this.pScaleSelectedTemplate.ResumeLayout();
            this.ResumeLayout();
        }
        #endregion
    }
}
