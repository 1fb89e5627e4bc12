using Renvaren.UIElements;
using Renvaren.Drawing;
using System;
using System.Resources;
using DorteTor.AdvUIControls;
namespace CbScaleConfiguration.Panel
{
    partial class StabilityPanel 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UIGridPanel pGridStability;
        private AdvUILabel pLblDDStab;
        private AdvUIComboBox pComboDDStab;
        private AdvUILabel pLblNCSTAB;
        private AdvUIComboBox pComboNCSTAB;
        private AdvUILabel pLblFiltrd;
        private AdvUILabel pLblF_HIMON;
        
        private Renvaren.UIElements.UIGridPanel uiGridPanel7;
        private AdvUISwitchButton pSwitchF_HIMON;
        
        private AdvUILabel pLblFilt_som;
        private AdvUITextBox pTxtFilt_Som;
        private UITextBoxButton uiTextBoxButton1;
        private AdvUILabel pLblFilt_Mon;
        private AdvUITextBox pTxtFilt_Mon;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUILabel pLblFilter_FIR;
        private AdvUIComboBox pComboFilt_FIR;
        public AdvUICaption pLblTitle;
        private AdvUIComboBox pComboFiltrd;
                
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StabilityPanel));
            this.pGridStability = new Renvaren.UIElements.UIGridPanel();
            this.pLblDDStab = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDDStab = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblNCSTAB = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboNCSTAB = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblFiltrd = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblF_HIMON = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanel7 = new Renvaren.UIElements.UIGridPanel();
            this.pSwitchF_HIMON = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblFilt_som = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtFilt_Som = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblFilt_Mon = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtFilt_Mon = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblFilter_FIR = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboFilt_FIR = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pComboFiltrd = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // pGridStability
            // 
            this.pGridStability.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridStability.Children.Add(this.pLblDDStab, 0, 0);
            this.pGridStability.Children.Add(this.pComboDDStab, 1, 0);
            this.pGridStability.Children.Add(this.pLblNCSTAB, 0, 1);
            this.pGridStability.Children.Add(this.pComboNCSTAB, 1, 1);
            this.pGridStability.Children.Add(this.pLblFiltrd, 0, 2);
            this.pGridStability.Children.Add(this.pLblF_HIMON, 0, 6);
            this.pGridStability.Children.Add(this.uiGridPanel7, 0, 9);
            this.pGridStability.Children.Add(this.pSwitchF_HIMON, 1, 6);
            this.pGridStability.Children.Add(this.pLblFilt_som, 0, 3);
            this.pGridStability.Children.Add(this.pTxtFilt_Som, 1, 3);
            this.pGridStability.Children.Add(this.pLblFilt_Mon, 0, 4);
            this.pGridStability.Children.Add(this.pTxtFilt_Mon, 1, 4);
            this.pGridStability.Children.Add(this.pLblFilter_FIR, 0, 5);
            this.pGridStability.Children.Add(this.pComboFilt_FIR, 1, 5);
            this.pGridStability.Children.Add(this.pComboFiltrd, 1, 2);
            this.pGridStability.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 5, 630, 430);
            this.pGridStability.Name = "pGridStability";
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.pGridStability.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            // 
            // pLblDDStab
            // 
            this.pLblDDStab.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblDDStab.Name = "pLblDDStab";
            resources.ApplyResources(this.pLblDDStab, "pLblDDStab");
            this.pLblDDStab.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            // 
            // pComboDDStab
            // 
            this.pComboDDStab.IsFocusable = false;
            this.pComboDDStab.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pComboDDStab.Name = "pComboDDStab";
            this.pComboDDStab.TabIndex = 1;
            // 
            // pLblNCSTAB
            // 
            this.pLblNCSTAB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblNCSTAB.Name = "pLblNCSTAB";
            this.pLblNCSTAB.TabIndex = 2;
            resources.ApplyResources(this.pLblNCSTAB, "pLblNCSTAB");
            this.pLblNCSTAB.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            // 
            // pComboNCSTAB
            // 
            this.pComboNCSTAB.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_NCSTAB", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pComboNCSTAB.DisplayMember = "Translated";
            this.pComboNCSTAB.IsFocusable = false;
            this.pComboNCSTAB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pComboNCSTAB.Name = "pComboNCSTAB";
            this.pComboNCSTAB.TabIndex = 3;
            this.pComboNCSTAB.ValueMember = "Value";
            // 
            // pLblFiltrd
            // 
            this.pLblFiltrd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblFiltrd.Name = "pLblFiltrd";
            this.pLblFiltrd.TabIndex = 4;
            resources.ApplyResources(this.pLblFiltrd, "pLblFiltrd");
            this.pLblFiltrd.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            // 
            // pLblF_HIMON
            // 
            this.pLblF_HIMON.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblF_HIMON.Name = "pLblF_HIMON";
            this.pLblF_HIMON.TabIndex = 8;
            resources.ApplyResources(this.pLblF_HIMON, "pLblF_HIMON");
            this.pLblF_HIMON.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            // 
            // uiGridPanel7
            // 
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 0, 0);
            this.uiGridPanel7.Name = "uiGridPanel7";
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel7.TabIndex = 14;
            // 
            // pSwitchF_HIMON
            // 
            this.pSwitchF_HIMON.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pSwitchF_HIMON.Name = "pSwitchF_HIMON";
            this.pSwitchF_HIMON.TabIndex = 15;
            // 
            // pLblFilt_som
            // 
            this.pLblFilt_som.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblFilt_som.Name = "pLblFilt_som";
            this.pLblFilt_som.TabIndex = 8;
            resources.ApplyResources(this.pLblFilt_som, "pLblFilt_som");
            this.pLblFilt_som.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            // 
            // pTxtFilt_Som
            // 
            this.pTxtFilt_Som.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtFilt_Som.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_FILT_SOM", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtFilt_Som.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtFilt_Som.DefaultText = "0";
            this.pTxtFilt_Som.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pTxtFilt_Som.MaxLength = 3;
            this.pTxtFilt_Som.MaxValue = 128;
            this.pTxtFilt_Som.MinValue = 0;
            this.pTxtFilt_Som.Name = "pTxtFilt_Som";
            this.pTxtFilt_Som.TabIndex = 16;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.NonEmpty;
            // 
            // pLblFilt_Mon
            // 
            this.pLblFilt_Mon.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblFilt_Mon.Name = "pLblFilt_Mon";
            this.pLblFilt_Mon.TabIndex = 8;
            resources.ApplyResources(this.pLblFilt_Mon, "pLblFilt_Mon");
            this.pLblFilt_Mon.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            // 
            // pTxtFilt_Mon
            // 
            this.pTxtFilt_Mon.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtFilt_Mon.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_FILT_MON", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pTxtFilt_Mon.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtFilt_Mon.DefaultText = "0";
            this.pTxtFilt_Mon.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pTxtFilt_Mon.MaxLength = 3;
            this.pTxtFilt_Mon.MaxValue = 128;
            this.pTxtFilt_Mon.MinValue = 0;
            this.pTxtFilt_Mon.Name = "pTxtFilt_Mon";
            this.pTxtFilt_Mon.TabIndex = 17;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.NonEmpty;
            // 
            // pLblFilter_FIR
            // 
            this.pLblFilter_FIR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pLblFilter_FIR.Name = "pLblFilter_FIR";
            this.pLblFilter_FIR.TabIndex = 8;
            resources.ApplyResources(this.pLblFilter_FIR, "pLblFilter_FIR");
            this.pLblFilter_FIR.TextAlignment = (Renvaren.Drawing.Alignment.Left | Renvaren.Drawing.Alignment.Center);
            this.pLblFilter_FIR.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 10, 0);
            // 
            // pComboFilt_FIR
            // 
            this.pComboFilt_FIR.DisplayMember = "Translated";
            this.pComboFilt_FIR.DropDownHeight = 400;
            this.pComboFilt_FIR.IsFocusable = false;
            this.pComboFilt_FIR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pComboFilt_FIR.Name = "pComboFilt_FIR";
            this.pComboFilt_FIR.TabIndex = 3;
            this.pComboFilt_FIR.ValueMember = "Value";
            // 
            // pComboFiltrd
            // 
            this.pComboFiltrd.DisplayMember = "Translated";
            this.pComboFiltrd.DropDownHeight = 400;
            this.pComboFiltrd.DropDownPosition = Renvaren.UIElements.DropDownPosition.Bottom;
            this.pComboFiltrd.IsFocusable = false;
            this.pComboFiltrd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 51);
            this.pComboFiltrd.Name = "pComboFiltrd";
            this.pComboFiltrd.TabIndex = 3;
            this.pComboFiltrd.ValueMember = "Value";
            this.pComboFiltrd.SelectedItemChanged += new System.EventHandler(this.pComboFiltrd_SelectedItemChanged);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // StabilityPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pGridStability);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }


        #endregion

    }
}
