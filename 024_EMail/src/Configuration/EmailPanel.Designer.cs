namespace EMail.Configuration
{
    partial class EmailPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblPort = new AdvUIControls.AdvUILabel();
            this.pLblUser = new AdvUIControls.AdvUILabel();
            this.pLblSender = new AdvUIControls.AdvUILabel();
            this.pLblPwd4 = new AdvUIControls.AdvUILabel();
            this.pTxtPort = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtUser = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtSender = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtPwd = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblParam_Ssl = new AdvUIControls.AdvUILabel();
            this.pLblHost = new AdvUIControls.AdvUILabel();
            this.pTxtHost = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.pComboSecurity = new AdvUIControls.AdvUIComboBox();
            this.pLblSenderMail = new AdvUIControls.AdvUILabel();
            this.pTxtSenderMail = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton6 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.pLblPort, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblUser, 0, 4);
            this.uiGridPanel1.Children.Add(this.pLblSender, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblPwd4, 0, 5);
            this.uiGridPanel1.Children.Add(this.pTxtPort, 1, 1);
            this.uiGridPanel1.Children.Add(this.pTxtUser, 1, 4);
            this.uiGridPanel1.Children.Add(this.pTxtSender, 1, 3);
            this.uiGridPanel1.Children.Add(this.pTxtPwd, 1, 5);
            this.uiGridPanel1.Children.Add(this.pLblParam_Ssl, 0, 6);
            this.uiGridPanel1.Children.Add(this.pLblHost, 0, 0);
            this.uiGridPanel1.Children.Add(this.pTxtHost, 1, 0);
            this.uiGridPanel1.Children.Add(this.pComboSecurity, 1, 6);
            this.uiGridPanel1.Children.Add(this.pLblSenderMail, 0, 2);
            this.uiGridPanel1.Children.Add(this.pTxtSenderMail, 1, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 5, 40, 5, 5, 630, 435);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 2;
            this.pLblPort.Text = "Port";
            // 
            // pLblUser
            // 
            this.pLblUser.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblUser.Name = "pLblUser";
            this.pLblUser.TabIndex = 3;
            this.pLblUser.Text = "User";
            // 
            // pLblSender
            // 
            this.pLblSender.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblSender.Name = "pLblSender";
            this.pLblSender.TabIndex = 4;
            this.pLblSender.Text = "Sender Name";
            // 
            // pLblPwd4
            // 
            this.pLblPwd4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblPwd4.Name = "pLblPwd4";
            this.pLblPwd4.TabIndex = 5;
            this.pLblPwd4.Text = "Password";
            // 
            // pTxtPort
            // 
            this.pTxtPort.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPort.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pTxtPort.Name = "pTxtPort";
            this.pTxtPort.TabIndex = 6;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.InEdit;
            // 
            // pTxtUser
            // 
            this.pTxtUser.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtUser.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_User", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtUser.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pTxtUser.Name = "pTxtUser";
            this.pTxtUser.TabIndex = 7;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.InEdit;
            // 
            // pTxtSender
            // 
            this.pTxtSender.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtSender.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_FromName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSender.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pTxtSender.Name = "pTxtSender";
            this.pTxtSender.TabIndex = 8;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.InEdit;
            // 
            // pTxtPwd
            // 
            this.pTxtPwd.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtPwd.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Password", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pTxtPwd.Name = "pTxtPwd";
            this.pTxtPwd.PasswordChar = '*';
            this.pTxtPwd.TabIndex = 9;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.InEdit;
            // 
            // pLblParam_Ssl
            // 
            this.pLblParam_Ssl.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblParam_Ssl.Name = "pLblParam_Ssl";
            this.pLblParam_Ssl.TabIndex = 5;
            this.pLblParam_Ssl.Text = "Security";
            // 
            // pLblHost
            // 
            this.pLblHost.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblHost.Name = "pLblHost";
            this.pLblHost.TabIndex = 2;
            this.pLblHost.Text = "SMTP Server (name or IP address)";
            // 
            // pTxtHost
            // 
            this.pTxtHost.Buttons.Add(this.uiTextBoxButton5);
            this.pTxtHost.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Host", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtHost.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pTxtHost.Name = "pTxtHost";
            this.pTxtHost.TabIndex = 7;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.InEdit;
            // 
            // pComboSecurity
            // 
            this.pComboSecurity.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "param_Security", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboSecurity.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pComboSecurity.Name = "pComboSecurity";
            this.pComboSecurity.TabIndex = 10;
            // 
            // pLblSenderMail
            // 
            this.pLblSenderMail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pLblSenderMail.Name = "pLblSenderMail";
            this.pLblSenderMail.TabIndex = 4;
            this.pLblSenderMail.Text = "Sender Mail";
            // 
            // pTxtSenderMail
            // 
            this.pTxtSenderMail.Buttons.Add(this.uiTextBoxButton6);
            this.pTxtSenderMail.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_FromMail", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSenderMail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 52);
            this.pTxtSenderMail.Name = "pTxtSenderMail";
            this.pTxtSenderMail.TabIndex = 8;
            // 
            // uiTextBoxButton6
            // 
            this.uiTextBoxButton6.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton6.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.BorderThickness = 0;
            this.uiTextBoxButton6.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton6.Name = "uiTextBoxButton6";
            this.uiTextBoxButton6.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton6.StateIcon = Renvaren.UIElements.StateIcon.ClearText;
            this.uiTextBoxButton6.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.InEdit;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "SYSTEM > E-MAIL";
            // 
            // EmailPanel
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
        private AdvUIControls.AdvUILabel pLblPort;
        private AdvUIControls.AdvUILabel pLblUser;
        private AdvUIControls.AdvUILabel pLblSender;
        private AdvUIControls.AdvUILabel pLblPwd4;
        private AdvUIControls.AdvUITextBox pTxtPort;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUITextBox pTxtUser;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private AdvUIControls.AdvUITextBox pTxtSender;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private AdvUIControls.AdvUITextBox pTxtPwd;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUILabel pLblParam_Ssl;
        private AdvUIControls.AdvUILabel pLblHost;
        private AdvUIControls.AdvUITextBox pTxtHost;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton5;
        private AdvUIControls.AdvUIComboBox pComboSecurity;
        private AdvUIControls.AdvUILabel pLblSenderMail;
        private AdvUIControls.AdvUITextBox pTxtSenderMail;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton6;


    }
}
