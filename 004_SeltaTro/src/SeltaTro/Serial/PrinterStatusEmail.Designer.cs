namespace SeltaTro.Serial
{
    partial class PrinterStatusEmail
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.switchPaperLow = new SeltaTro.Controls.SlideSwitch();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SwitchPaperOut = new SeltaTro.Controls.SlideSwitch();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.editBoxname = new SeltaTro.Controls.EditBox();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.listBoxEmailTo = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Controls.Add(this.switchPaperLow);
            this.panel1.Controls.Add(this.label3D2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 60);
            // 
            // switchPaperLow
            // 
            this.switchPaperLow.BackColor = System.Drawing.Color.White;
            this.switchPaperLow.ButtonColor = System.Drawing.Color.Red;
            this.switchPaperLow.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.switchPaperLow.ForeColor = System.Drawing.Color.White;
            this.switchPaperLow.Location = new System.Drawing.Point(248, 3);
            this.switchPaperLow.Name = "switchPaperLow";
            this.switchPaperLow.OffText = "OFF";
            this.switchPaperLow.OnText = "ON";
            this.switchPaperLow.Size = new System.Drawing.Size(244, 51);
            this.switchPaperLow.State = SeltaTro.Controls.SlideSwitch.SwitchState.OFF;
            this.switchPaperLow.TabIndex = 2;
            this.switchPaperLow.Text = "switchReports";
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.DimGray;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3D2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label3D2.ForeColor = System.Drawing.Color.White;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(0, 0);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0F;
            this.label3D2.ShadowColor = System.Drawing.Color.Black;
            this.label3D2.Size = new System.Drawing.Size(223, 60);
            this.label3D2.TabIndex = 1;
            this.label3D2.Text = "Email On Paper Low:";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.Center;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.Controls.Add(this.SwitchPaperOut);
            this.panel2.Controls.Add(this.label3D1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(495, 60);
            // 
            // SwitchPaperOut
            // 
            this.SwitchPaperOut.BackColor = System.Drawing.Color.White;
            this.SwitchPaperOut.ButtonColor = System.Drawing.Color.Red;
            this.SwitchPaperOut.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.SwitchPaperOut.ForeColor = System.Drawing.Color.White;
            this.SwitchPaperOut.Location = new System.Drawing.Point(248, 6);
            this.SwitchPaperOut.Name = "SwitchPaperOut";
            this.SwitchPaperOut.OffText = "OFF";
            this.SwitchPaperOut.OnText = "ON";
            this.SwitchPaperOut.Size = new System.Drawing.Size(244, 48);
            this.SwitchPaperOut.State = SeltaTro.Controls.SlideSwitch.SwitchState.OFF;
            this.SwitchPaperOut.TabIndex = 2;
            this.SwitchPaperOut.Text = "slideSwitch1";
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.DimGray;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3D1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label3D1.ForeColor = System.Drawing.Color.White;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(0, 0);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0F;
            this.label3D1.ShadowColor = System.Drawing.Color.Black;
            this.label3D1.Size = new System.Drawing.Size(223, 60);
            this.label3D1.TabIndex = 1;
            this.label3D1.Text = "Email On Paper Out:";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnTest);
            this.panel3.Controls.Add(this.btnRemove);
            this.panel3.Controls.Add(this.btnAdd);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 328);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(495, 49);
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTest.BackColor = System.Drawing.Color.Gray;
            this.btnTest.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnTest.Location = new System.Drawing.Point(156, 3);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(165, 43);
            this.btnTest.TabIndex = 19;
            this.btnTest.Text = "Test Email";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.BackColor = System.Drawing.Color.Red;
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnRemove.Location = new System.Drawing.Point(327, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(165, 43);
            this.btnRemove.TabIndex = 18;
            this.btnRemove.Text = "Remove Recipient";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(147, 43);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "Add Recipient";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DimGray;
            this.panel4.Controls.Add(this.editBoxname);
            this.panel4.Controls.Add(this.label3D3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 120);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(495, 50);
            // 
            // editBoxname
            // 
            this.editBoxname.BorderColor = System.Drawing.Color.Black;
            this.editBoxname.BorderWidth = 2;
            this.editBoxname.Caption = null;
            this.editBoxname.CursorStyle = SeltaTro.CursorStyle.None;
            this.editBoxname.DataType = SeltaTro.EditValueType.String;
            this.editBoxname.Keyboard = SeltaTro.Controls.KeypoardType.Alpha;
            this.editBoxname.Location = new System.Drawing.Point(248, 6);
            this.editBoxname.Name = "editBoxname";
            this.editBoxname.PasswordChar = '\0';
            this.editBoxname.SelectionLength = 0;
            this.editBoxname.SelectionStart = 0;
            this.editBoxname.Size = new System.Drawing.Size(244, 38);
            this.editBoxname.TabIndex = 3;
            this.editBoxname.Text = "editBox1";
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.DimGray;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3D3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label3D3.ForeColor = System.Drawing.Color.White;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(0, 0);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0F;
            this.label3D3.ShadowColor = System.Drawing.Color.Black;
            this.label3D3.Size = new System.Drawing.Size(223, 50);
            this.label3D3.TabIndex = 2;
            this.label3D3.Text = "Device Name:";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.Center;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            // 
            // listBoxEmailTo
            // 
            this.listBoxEmailTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxEmailTo.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.listBoxEmailTo.Location = new System.Drawing.Point(0, 170);
            this.listBoxEmailTo.Name = "listBoxEmailTo";
            this.listBoxEmailTo.Size = new System.Drawing.Size(495, 158);
            this.listBoxEmailTo.TabIndex = 3;
            // 
            // PrinterStatusEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Printer Status Email";
            this.Controls.Add(this.listBoxEmailTo);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.GroupName = "E-Mail";
            this.Name = "PrinterStatusEmail";
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PrinterStatusEmail_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PrinterStatusEmail_OnSave);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private SeltaTro.Controls.Label3D label3D2;
        private SeltaTro.Controls.Label3D label3D1;
        private SeltaTro.Controls.SlideSwitch switchPaperLow;
        private SeltaTro.Controls.SlideSwitch SwitchPaperOut;
        private System.Windows.Forms.Panel panel4;
        private SeltaTro.Controls.EditBox editBoxname;
        private SeltaTro.Controls.Label3D label3D3;
        private System.Windows.Forms.ListBox listBoxEmailTo;
	}
}
