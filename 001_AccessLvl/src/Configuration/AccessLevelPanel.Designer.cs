namespace AccessLvl.Configuration
{
    partial class AccessLevelPanel
    {

        private System.ComponentModel.IContainer components = null;

        #region Component designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblAccessLevel = new AdvUIControls.AdvUILabel();
            this.pLblPwd2 = new AdvUIControls.AdvUILabel();
            this.pLblPwd3 = new AdvUIControls.AdvUILabel();
            this.pLblPwd4 = new AdvUIControls.AdvUILabel();

            this.pTxtAccessLevel = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtPwd2 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtPwd3 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtPwd4 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pSwitchEnabled = new AdvUIControls.AdvUISwitchButton();
            this.pLblEnable = new AdvUIControls.AdvUILabel();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.pLblPermitEmptyPassword = new AdvUIControls.AdvUILabel();
            this.pSwitchPermitEmptyPassword = new AdvUIControls.AdvUISwitchButton();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.pLblAccessLevel, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblPwd2, 0, 2);
            this.uiGridPanel1.Children.Add(this.pLblPwd3, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblPwd4, 0, 4);
            this.uiGridPanel1.Children.Add(this.pTxtAccessLevel, 1, 1);
            this.uiGridPanel1.Children.Add(this.pTxtPwd2, 1, 2);
            this.uiGridPanel1.Children.Add(this.pTxtPwd3, 1, 3);
            this.uiGridPanel1.Children.Add(this.pTxtPwd4, 1, 4);
            this.uiGridPanel1.Children.Add(this.pSwitchEnabled, 1, 0);
            this.uiGridPanel1.Children.Add(this.pLblEnable, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLblPermitEmptyPassword, 0, 5);
            this.uiGridPanel1.Children.Add(this.pSwitchPermitEmptyPassword, 1, 5);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 40, 0, 0, 640, 440);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblAccessLevel
            // 
            this.pLblAccessLevel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pLblAccessLevel.Name = "pLblAccessLevel";
            this.pLblAccessLevel.TabIndex = 2;
            this.pLblAccessLevel.Text = "Starting access level";
            this.pLblAccessLevel.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblPwd2
            // 
            this.pLblPwd2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pLblPwd2.Name = "pLblPwd2";
            this.pLblPwd2.TabIndex = 3;
            this.pLblPwd2.Text = "Password level 2";
            this.pLblPwd2.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblPwd3
            // 
            this.pLblPwd3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pLblPwd3.Name = "pLblPwd3";
            this.pLblPwd3.TabIndex = 4;
            this.pLblPwd3.Text = "Password level 3";
            this.pLblPwd3.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblPwd4
            // 
            this.pLblPwd4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pLblPwd4.Name = "pLblPwd4";
            this.pLblPwd4.TabIndex = 5;
            this.pLblPwd4.Text = "Password level 4";
            this.pLblPwd4.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtAccessLevel
            // 
            this.pTxtAccessLevel.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtAccessLevel.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "StartLevel", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtAccessLevel.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtAccessLevel.DefaultText = "1";
            this.pTxtAccessLevel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pTxtAccessLevel.MaxLength = 1;
            this.pTxtAccessLevel.MaxValue = 4;
            this.pTxtAccessLevel.MinValue = 1;
            this.pTxtAccessLevel.Name = "pTxtAccessLevel";
            this.pTxtAccessLevel.TabIndex = 6;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Yes;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Modified;
            // 
            // pTxtPwd2
            // 
            this.pTxtPwd2.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtPwd2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pTxtPwd2.Name = "pTxtPwd2";
            this.pTxtPwd2.PasswordChar = '*';
            this.pTxtPwd2.TabIndex = 7;
            this.pTxtPwd2.Text = "text";
            this.pTxtPwd2.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.pTxtPwd2_MouseUp);
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Yes;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Modified;
            // 
            // pTxtPwd3
            // 
            this.pTxtPwd3.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtPwd3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pTxtPwd3.Name = "pTxtPwd3";
            this.pTxtPwd3.PasswordChar = '*';
            this.pTxtPwd3.TabIndex = 8;
            this.pTxtPwd3.Text = "text";
            this.pTxtPwd3.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.pTxtPwd3_MouseUp);
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Yes;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Modified;
            // 
            // pTxtPwd4
            // 
            this.pTxtPwd4.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtPwd4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pTxtPwd4.Name = "pTxtPwd4";
            this.pTxtPwd4.PasswordChar = '*';
            this.pTxtPwd4.TabIndex = 9;
            this.pTxtPwd4.Text = "text";
            this.pTxtPwd4.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.pTxtPwd4_MouseUp);
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Yes;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Modified;
            // 
            // pSwitchEnabled
            // 
            this.pSwitchEnabled.CheckAlign = Renvaren.Drawing.Alignment.MiddleRight;
            this.pSwitchEnabled.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 0, 0, 0, 300, 63);
            this.pSwitchEnabled.Name = "pSwitchEnabled";
            this.pSwitchEnabled.TabIndex = 10;
            this.pSwitchEnabled.CheckedChanged += new System.EventHandler(this.pCheckEnabled_CheckedChanged);
            // 
            // pLblEnable
            // 
            this.pLblEnable.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pLblEnable.Name = "pLblEnable";
            this.pLblEnable.TabIndex = 2;
            this.pLblEnable.Text = "Access level";
            this.pLblEnable.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "SYSTEM > ACCESS LEVEL";
            // 
            // pLblPermitEmptyPassword
            // 
            this.pLblPermitEmptyPassword.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pLblPermitEmptyPassword.Name = "pLblPermitEmptyPassword";
            this.pLblPermitEmptyPassword.TabIndex = 2;
            this.pLblPermitEmptyPassword.Text = "Permit Empty Password";
            this.pLblPermitEmptyPassword.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pSwitchPermitEmptyPassword
            // 
            this.pSwitchPermitEmptyPassword.CheckAlign = Renvaren.Drawing.Alignment.MiddleRight;
            this.pSwitchPermitEmptyPassword.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 63);
            this.pSwitchPermitEmptyPassword.Name = "pSwitchPermitEmptyPassword";
            this.pSwitchPermitEmptyPassword.TabIndex = 10;

            // 
            // AccessLevelPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Children.Add(this.pLblTitle);
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }
        #endregion

        private AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUILabel pLblAccessLevel;
        private AdvUIControls.AdvUILabel pLblPwd2;
        private AdvUIControls.AdvUILabel pLblPwd3;
        private AdvUIControls.AdvUILabel pLblPwd4;
        private AdvUIControls.AdvUITextBox pTxtAccessLevel;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUITextBox pTxtPwd2;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private AdvUIControls.AdvUITextBox pTxtPwd3;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private AdvUIControls.AdvUITextBox pTxtPwd4;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUISwitchButton pSwitchEnabled;
        private AdvUIControls.AdvUILabel pLblEnable;
        private AdvUIControls.AdvUILabel pLblPermitEmptyPassword;
        private AdvUIControls.AdvUISwitchButton pSwitchPermitEmptyPassword;
    }
}
