namespace ManagedFramework.KeyManager
{
    partial class UIKeyForm
    {
        private System.ComponentModel.IContainer components = null;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton pBtnCancel;
        private AccessLvl.AdvUIButton pBtnConfirm;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUITextBox uiTextKey;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButtonKeyDelete;
        private AdvUIControls.AdvUILabel uiLabelKey;
        private AdvUIControls.AdvUILabel uiLabelModule;
        private AdvUIControls.AdvUILabel uiLabelModuleValue;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid2;
        private AdvUIControls.AdvUILabel pLblValue1;
        private AdvUIControls.AdvUILabel pLblValue2;
        private AdvUIControls.AdvUILabel pLblValue3;
        private AdvUIControls.AdvUILabel pLblValue4;
        private AdvUIControls.AdvUICaption uiLabelCaption;

        /// <summary>
        /// Clean resources
        /// </summary>
        /// <param name="disposing">True, if is managed resource</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIKeyForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AccessLvl.AdvUIButton();
            this.pBtnConfirm = new AccessLvl.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiTextKey = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButtonKeyDelete = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelKey = new AdvUIControls.AdvUILabel();
            this.uiLabelModule = new AdvUIControls.AdvUILabel();
            this.uiLabelModuleValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiUniformGrid2 = new Renvaren.UIElements.UIUniformGrid();
            this.pLblValue1 = new AdvUIControls.AdvUILabel();
            this.pLblValue2 = new AdvUIControls.AdvUILabel();
            this.pLblValue3 = new AdvUIControls.AdvUILabel();
            this.pLblValue4 = new AdvUIControls.AdvUILabel();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            //
            // uiElementPanelControl
            //
            this.uiElementPanelControl.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            //
            // uiUniformGrid1
            //
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnConfirm);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            //
            // pBtnCancel
            //
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Cancel";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            //
            // pBtnConfirm
            //
            this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 310, 50);
            this.pBtnConfirm.Name = "pBtnConfirm";
            this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
            this.pBtnConfirm.TabIndex = 1;
            this.pBtnConfirm.Text = "Confirm";
            this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
            //
            // uiGridPanel1
            //
            this.uiGridPanel1.Children.Add(this.uiTextKey, 1, 3);
            this.uiGridPanel1.Children.Add(this.uiLabelKey, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiLabelModule, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiLabelModuleValue, 1, 1);
            this.uiGridPanel1.Children.Add(this.uiLabelCode, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiUniformGrid2, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 40, 0, 0, 640, 200);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Padding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.RoundedCornerRadius = 3;
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel1.TabIndex = 6;
            //
            // uiTextKey
            //
            this.uiTextKey.Buttons.Add(this.uiTextBoxButtonKeyDelete);
            this.uiTextKey.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Text;
            this.uiTextKey.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiTextKey.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 480, 60);
            this.uiTextKey.Name = "uiTextKey";
            this.uiTextKey.TabIndex = 5;
            //
            // uiTextBoxButtonKeyDelete
            //
            this.uiTextBoxButtonKeyDelete.Action = Renvaren.UIElements.TextBoxAction.ClearField;
            this.uiTextBoxButtonKeyDelete.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButtonKeyDelete.BorderThickness = 0;
            this.uiTextBoxButtonKeyDelete.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButtonKeyDelete.Name = "uiTextBoxButtonKeyDelete";
            this.uiTextBoxButtonKeyDelete.RoundedCornerRadius = 3;
            this.uiTextBoxButtonKeyDelete.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButtonKeyDelete.StateIcon = Renvaren.UIElements.StateIcon.Delete;
            //
            // uiLabelKey
            //
            this.uiLabelKey.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 150, 60);
            this.uiLabelKey.Name = "uiLabelKey";
            this.uiLabelKey.TabIndex = 4;
            this.uiLabelKey.Text = "Key";
            this.uiLabelKey.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiLabelModule
            //
            this.uiLabelModule.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 150, 60);
            this.uiLabelModule.Name = "uiLabelModule";
            this.uiLabelModule.TabIndex = 6;
            this.uiLabelModule.Text = "Module";
            this.uiLabelModule.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiLabelModuleValue
            //
            this.uiLabelModuleValue.BorderThickness = 1;
            this.uiLabelModuleValue.Font = new System.Drawing.Font("Roboto Medium", 18F, System.Drawing.FontStyle.Regular);
            this.uiLabelModuleValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 3, 3, 3, 3, 474, 54);
            this.uiLabelModuleValue.Name = "uiLabelModuleValue";
            this.uiLabelModuleValue.TabIndex = 1;
            this.uiLabelModuleValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiLabelCode
            //
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 150, 60);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 2;
            this.uiLabelCode.Text = "Code";
            this.uiLabelCode.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiUniformGrid2
            //
            this.uiUniformGrid2.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiUniformGrid2.Children.Add(this.pLblValue1);
            this.uiUniformGrid2.Children.Add(this.pLblValue2);
            this.uiUniformGrid2.Children.Add(this.pLblValue3);
            this.uiUniformGrid2.Children.Add(this.pLblValue4);
            this.uiUniformGrid2.Columns = 4;
            this.uiUniformGrid2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 480, 60);
            this.uiUniformGrid2.Name = "uiUniformGrid2";
            this.uiUniformGrid2.Rows = 1;
            this.uiUniformGrid2.TabIndex = 7;
            //
            // pLblValue1
            //
            this.pLblValue1.BorderThickness = 1;
            this.pLblValue1.Font = new System.Drawing.Font("Roboto Medium", 20F, System.Drawing.FontStyle.Regular);
            this.pLblValue1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 114, 54);
            this.pLblValue1.Name = "pLblValue1";
            this.pLblValue1.TabIndex = 3;
            this.pLblValue1.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // pLblValue2
            //
            this.pLblValue2.BorderThickness = 1;
            this.pLblValue2.Font = new System.Drawing.Font("Roboto Medium", 20F, System.Drawing.FontStyle.Regular);
            this.pLblValue2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 114, 54);
            this.pLblValue2.Name = "pLblValue2";
            this.pLblValue2.TabIndex = 3;
            this.pLblValue2.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // pLblValue3
            //
            this.pLblValue3.BorderThickness = 1;
            this.pLblValue3.Font = new System.Drawing.Font("Roboto Medium", 20F, System.Drawing.FontStyle.Regular);
            this.pLblValue3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 114, 54);
            this.pLblValue3.Name = "pLblValue3";
            this.pLblValue3.TabIndex = 3;
            this.pLblValue3.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // pLblValue4
            //
            this.pLblValue4.BorderThickness = 1;
            this.pLblValue4.Font = new System.Drawing.Font("Roboto Medium", 20F, System.Drawing.FontStyle.Regular);
            this.pLblValue4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 114, 54);
            this.pLblValue4.Name = "pLblValue4";
            this.pLblValue4.TabIndex = 3;
            this.pLblValue4.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiLabelCaption
            //
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 5;
            this.uiLabelCaption.Text = "INSERT MODULE KEY";
            //
            // UIKeyForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UIKeyForm";
            this.Text = "UIKeyForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
