namespace SeltaTro.Forms
{
    partial class PasswordDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.headerControl1 = new SeltaTro.Controls.HeaderControl();
            this.textBox1 = new SeltaTro.Controls.EditBox();
            this.customKeyboard1 = new SeltaTro.Controls.CustomKeyboard();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // headerControl1
            // 
            this.headerControl1.ArrowColor = System.Drawing.Color.Black;
            this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.headerControl1.ArrowColorPressed = System.Drawing.Color.Green;
            this.headerControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.headerControl1.BorderColor = System.Drawing.Color.Black;
            this.headerControl1.BorderWidth = 0;
            this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl1.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            this.headerControl1.ForeColor = System.Drawing.Color.White;
            this.headerControl1.HighlightColor = System.Drawing.Color.White;
            this.headerControl1.Icon = null;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Offset = 2;
            this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
            this.headerControl1.SelectedItemIndex = 0;
            this.headerControl1.ShadowColor = System.Drawing.Color.DarkGray;
            this.headerControl1.ShowCloseButton = false;
            this.headerControl1.Size = new System.Drawing.Size(640, 50);
            this.headerControl1.TabIndex = 1;
            this.headerControl1.Text = "Password";
            this.headerControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderColor = System.Drawing.Color.Black;
            this.textBox1.BorderWidth = 0;
            this.textBox1.Caption = null;
            this.textBox1.CursorStyle = SeltaTro.CursorStyle.Vertical;
            this.textBox1.DataType = SeltaTro.EditValueType.Integer;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular);
            this.textBox1.Keyboard = SeltaTro.Controls.KeypoardType.None;
            this.textBox1.Location = new System.Drawing.Point(0, 50);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.SelectionLength = 0;
            this.textBox1.SelectionStart = 0;
            this.textBox1.Size = new System.Drawing.Size(640, 53);
            this.textBox1.TabIndex = 2;
            // 
            // customKeyboard1
            // 
            this.customKeyboard1.BackColor = System.Drawing.Color.Gainsboro;
            this.customKeyboard1.Columns = 3;
            this.customKeyboard1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.customKeyboard1.Location = new System.Drawing.Point(0, 103);
            this.customKeyboard1.Name = "customKeyboard1";
            this.customKeyboard1.Radius = 8;
            this.customKeyboard1.Rows = 4;
            this.customKeyboard1.Size = new System.Drawing.Size(640, 377);
            this.customKeyboard1.Spacing = 2;
            this.customKeyboard1.TabIndex = 3;
            this.customKeyboard1.TechPassword = null;
            this.customKeyboard1.Text = "customKeyboard1";
            this.customKeyboard1.Timer = 0;
            this.customKeyboard1.UserPassword = null;
            // 
            // PasswordDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.customKeyboard1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.headerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "PasswordDialog";
            this.Text = "PasswordDialog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.OnShown += new SeltaTro.Forms.BaseDialog.OnShownEventHandler(this.PasswordDialog_OnShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordDialog_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PasswordDialog_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private SeltaTro.Controls.HeaderControl headerControl1;
        private SeltaTro.Controls.EditBox textBox1;
        private SeltaTro.Controls.CustomKeyboard customKeyboard1;
    }
}
