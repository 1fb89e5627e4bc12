namespace AccessLvl.Configuration
{
  using Localization;

    public partial class AccessLevelPasswordPanel
    {
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUILabel pLblOldPwd;
        private AdvUIControls.AdvUILabel pLblNewPwd;
        private AdvUIControls.AdvUILabel pLblNewPwd1;
        private AdvUIControls.AdvUITextBox pTxtOldPwd;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private AdvUIControls.AdvUITextBox pTxtNewPwd;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private AdvUIControls.AdvUITextBox pTxtNewPwd1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUICaption pLblTitle;

        public AdvUIControls.AdvKeyboard Keyboard
        {
            set
            {
                pTxtOldPwd.SetVirtualKeyboard(value);
                pTxtNewPwd.SetVirtualKeyboard(value);
                pTxtNewPwd1.SetVirtualKeyboard(value);
            }
        }

        public int Level
        {
            set 
            { 
                pLevel = value; 
                pLblTitle.Text = pLblTitle.Text + " "+ pLevel;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblOldPwd = new AdvUIControls.AdvUILabel();
            this.pLblNewPwd = new AdvUIControls.AdvUILabel();
            this.pLblNewPwd1 = new AdvUIControls.AdvUILabel();
            this.pTxtOldPwd = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtNewPwd = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtNewPwd1 = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();

            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.pLblOldPwd, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLblNewPwd, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblNewPwd1, 0, 2);
            this.uiGridPanel1.Children.Add(this.pTxtOldPwd, 1, 0);
            this.uiGridPanel1.Children.Add(this.pTxtNewPwd, 1, 1);
            this.uiGridPanel1.Children.Add(this.pTxtNewPwd1, 1, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 40, 0, 0, 640, 440);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblOldPwd
            // 
            this.pLblOldPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 78);
            this.pLblOldPwd.Name = "pLblOldPwd";
            this.pLblOldPwd.TabIndex = 3;
            this.pLblOldPwd.Text = "Old Password";
            this.pLblOldPwd.TextAlignment = Renvaren.Drawing.Alignment.Center;
            // 
            // pLblNewPwd
            // 
            this.pLblNewPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 78);
            this.pLblNewPwd.Name = "pLblNewPwd";
            this.pLblNewPwd.TabIndex = 4;
            this.pLblNewPwd.Text = "New Password";
            this.pLblNewPwd.TextAlignment = Renvaren.Drawing.Alignment.Center;
            // 
            // pLblNewPwd1
            // 
            this.pLblNewPwd1.BorderColor = System.Drawing.Color.Black;
            this.pLblNewPwd1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 78);
            this.pLblNewPwd1.Name = "pLblNewPwd1";
            this.pLblNewPwd1.TabIndex = 5;
            this.pLblNewPwd1.Text = "Confirm New Password";
            this.pLblNewPwd1.TextAlignment = Renvaren.Drawing.Alignment.Center;
            // 
            // pTxtOldPwd
            // 
            this.pTxtOldPwd.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtOldPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 78);
            this.pTxtOldPwd.Name = "pTxtOldPwd";
            this.pTxtOldPwd.PasswordChar = '*';
            this.pTxtOldPwd.TabIndex = 7;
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
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Cancel;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.FocusedAndTextNotEmpty;
            // 
            // pTxtNewPwd
            // 
            this.pTxtNewPwd.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtNewPwd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 78);
            this.pTxtNewPwd.Name = "pTxtNewPwd";
            this.pTxtNewPwd.PasswordChar = '*';
            this.pTxtNewPwd.TabIndex = 8;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Cancel;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.FocusedAndTextNotEmpty;
            // 
            // pTxtNewPwd1
            // 
            this.pTxtNewPwd1.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtNewPwd1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 78);
            this.pTxtNewPwd1.Name = "pTxtNewPwd1";
            this.pTxtNewPwd1.PasswordChar = '*';
            this.pTxtNewPwd1.TabIndex = 9;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Cancel;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.FocusedAndTextNotEmpty;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "SYSTEM > ACCESS LEVEL > CHANGE PASSWORD LEVEL";
            // 
            // AccessLevelPasswordPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pLblTitle);
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }

        #endregion
    }
}
