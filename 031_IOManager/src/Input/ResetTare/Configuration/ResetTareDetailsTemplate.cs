/*
 * Shows one selected reset-tare configuration as a three-row grid of caption and value labels. The
 * value labels are bound by property name to Instance, InputNumber and ScaleAlias, so the panel
 * shows whichever configuration object the list dialog binds to it. The constructor replaces the
 * designer caption texts with the captions registered on the shared data manager. A mouse press
 * plays the beeper before normal handling.
 */
using System.ComponentModel;
using System.Drawing;
using AdvUIControls;
using Renvaren.UIElements;
using AdvUIControls.Media;
using IO_Manager.Input.ResetTare.Configuration;

namespace IO_Manager.Input.ResetTare.Configuration
{
    //  Class for showing instance details ...
    public class ResetTareDetailsTemplate : UIUserPanel
    {
        #region Class members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The grid holds the caption labels in column 0 and the bound value labels in column 1,
        /// one row per field.
        /// </summary>
        private UIGridPanel uiGridPanelBack;
        private AdvUILabel uiLabelInstanceTxt;
        private AdvUILabel uiLabelInstance;
        private AdvUILabel uiLabelInputTxt;
        private AdvUILabel uiLabelInput;
        private AdvUILabel uiLabelScaleTxt;
        private AdvUILabel uiLabelScale;
        #endregion
        public ResetTareDetailsTemplate()
        {
            //  UI controls' initialization 
            InitializeComponent();

            // This runs after InitializeComponent so the registered captions override the fixed
            // designer texts.
            uiLabelInstanceTxt.Text = InputResetTareCfgDbManager.InputResetTareCfgDbMgr.GetCaption("Instance");
            uiLabelScaleTxt.Text    = InputResetTareCfgDbManager.InputResetTareCfgDbMgr.GetCaption("ScaleAlias");
            uiLabelInputTxt.Text    = InputResetTareCfgDbManager.InputResetTareCfgDbMgr.GetCaption("InputNumber");
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // The click sound plays before the base handler processes the press.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            uiGridPanelBack   = new Renvaren.UIElements.UIGridPanel();
            uiLabelInstanceTxt = new AdvUILabel();
            uiLabelInstance   = new AdvUILabel();
            uiLabelInputTxt   = new AdvUILabel();
            uiLabelInput      = new AdvUILabel();
            uiLabelScaleTxt   = new AdvUILabel();
            uiLabelScale      = new AdvUILabel();
            SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5);
            uiGridPanelBack.Children.Add(uiLabelInstanceTxt, 0, 0);
            uiGridPanelBack.Children.Add(uiLabelInstance, 1, 0);
            uiGridPanelBack.Children.Add(uiLabelInputTxt, 0, 1);
            uiGridPanelBack.Children.Add(uiLabelInput, 1, 1);
            uiGridPanelBack.Children.Add(uiLabelScaleTxt, 0, 2);
            uiGridPanelBack.Children.Add(uiLabelScale, 1, 2);
            uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentual, true));
            uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentual, true));
            uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
            uiGridPanelBack.Name = "uiGridPanelBack";
            uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentual, true));
            uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentual, true));
            uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentual, true));
            // 
            // uiLabelInstanceTxt
            // 
            uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
            uiLabelInstanceTxt.Text = "Id";
            // 
            // uiLabelInstance
            // 
            uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            uiLabelInstance.Name = "uiLabelInstance";
            uiLabelInstance.TabIndex = 1;
            // 
            // uiLabelInputTxt
            // 
            uiLabelInputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            uiLabelInputTxt.Name = "uiLabelInputTxt";
            uiLabelInputTxt.TabIndex = 2;
            uiLabelInputTxt.Text = "Input number";
            // 
            // uiLabelInput
            // 
            uiLabelInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            uiLabelInput.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            uiLabelInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            uiLabelInput.Name = "uiLabelInput";
            uiLabelInput.TabIndex = 3;
            // 
            // uiLabelScaleTxt
            // 
            uiLabelScaleTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            uiLabelScaleTxt.Name = "uiLabelScaleTxt";
            uiLabelScaleTxt.TabIndex = 4;
            uiLabelScaleTxt.Text = "Scale alias";
            // 
            // uiLabelScale
            // 
            uiLabelScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            uiLabelScale.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
            uiLabelScale.Name = "uiLabelScale";
            uiLabelScale.TabIndex = 5;
            // 
            // ResetTareDetailsTemplate
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Children.Add(uiGridPanelBack);
            EnableScroll = false;
            Padding = new Renvaren.UIElements.Thickness(3);
            RoundedCornerRadius = 3;
            Size = new System.Drawing.Size(530, 350);
            ResumeLayout();
        }
        #endregion

    }
}
