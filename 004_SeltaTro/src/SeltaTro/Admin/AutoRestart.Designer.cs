using SeltaTro.Controls;

namespace SeltaTro.Admin
{
    partial class AutoRestart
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
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.btnHour = new System.Windows.Forms.Button();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnEnabled = new System.Windows.Forms.Button();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.btnMinute = new System.Windows.Forms.Button();
            this.label3D4 = new SeltaTro.Controls.Label3D();
            this.btnAMPM = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(119, 3);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(67, 30);
            this.label3D2.TabIndex = 24;
            this.label3D2.Text = "Hour";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnHour
            // 
            this.btnHour.BackColor = System.Drawing.Color.Silver;
            this.btnHour.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnHour.Location = new System.Drawing.Point(119, 39);
            this.btnHour.Name = "btnHour";
            this.btnHour.Size = new System.Drawing.Size(67, 42);
            this.btnHour.TabIndex = 23;
            this.btnHour.Click += new System.EventHandler(this.btnHour_Click);
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 3);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(67, 30);
            this.label3D1.TabIndex = 22;
            this.label3D1.Text = "Enable";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnEnabled
            // 
            this.btnEnabled.BackColor = System.Drawing.Color.Silver;
            this.btnEnabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnEnabled.Location = new System.Drawing.Point(3, 39);
            this.btnEnabled.Name = "btnEnabled";
            this.btnEnabled.Size = new System.Drawing.Size(110, 42);
            this.btnEnabled.TabIndex = 21;
            this.btnEnabled.Text = "OFF";
            this.btnEnabled.Click += new System.EventHandler(this.btnEnabled_Click);
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(192, 3);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(67, 30);
            this.label3D3.TabIndex = 26;
            this.label3D3.Text = "Min.";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnMinute
            // 
            this.btnMinute.BackColor = System.Drawing.Color.Silver;
            this.btnMinute.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMinute.Location = new System.Drawing.Point(192, 39);
            this.btnMinute.Name = "btnMinute";
            this.btnMinute.Size = new System.Drawing.Size(67, 42);
            this.btnMinute.TabIndex = 25;
            this.btnMinute.Click += new System.EventHandler(this.btnMinute_Click);
            // 
            // label3D4
            // 
            this.label3D4.BackColor = System.Drawing.Color.Transparent;
            this.label3D4.BorderColor = System.Drawing.Color.Black;
            this.label3D4.BorderWidth = 0;
            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D4.ForeColor = System.Drawing.Color.Black;
            this.label3D4.HighlightColor = System.Drawing.Color.White;
            this.label3D4.Location = new System.Drawing.Point(265, 3);
            this.label3D4.Name = "label3D4";
            this.label3D4.Offset = 2;
            this.label3D4.Rotation = 0;
            this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D4.Size = new System.Drawing.Size(67, 30);
            this.label3D4.TabIndex = 28;
            this.label3D4.Text = "AM/PM";
            this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnAMPM
            // 
            this.btnAMPM.BackColor = System.Drawing.Color.Silver;
            this.btnAMPM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAMPM.Location = new System.Drawing.Point(265, 39);
            this.btnAMPM.Name = "btnAMPM";
            this.btnAMPM.Size = new System.Drawing.Size(67, 42);
            this.btnAMPM.TabIndex = 27;
            this.btnAMPM.Click += new System.EventHandler(this.btnAMPM_Click);
            // 
            // AutoRestart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Auto Reboot";            
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.btnAMPM);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.btnMinute);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.btnHour);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnEnabled);
            this.GroupName = "System";
            this.Name = "AutoRestart";
            this.Size = new System.Drawing.Size(632, 458);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.AutoRestart_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.AutoRestart_OnSave);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
