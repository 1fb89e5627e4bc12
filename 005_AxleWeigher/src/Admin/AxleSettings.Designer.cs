namespace AxleWeigher.Admin
{
  partial class AxleSettings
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
      this.label3D1 = new SeltaTro.Controls.Label3D();
      this.lblSettle = new SeltaTro.Controls.Label3D();
      this.lblThreshold = new SeltaTro.Controls.Label3D();
      this.label3D4 = new SeltaTro.Controls.Label3D();
      this.lblFinal = new SeltaTro.Controls.Label3D();
      this.label3D6 = new SeltaTro.Controls.Label3D();
      this.SuspendLayout();
      // 
      // label3D1
      // 
      this.label3D1.BackColor = System.Drawing.Color.White;
      this.label3D1.BorderColor = System.Drawing.Color.Black;
      this.label3D1.BorderWidth = 0;
      this.label3D1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.label3D1.HighlightColor = System.Drawing.Color.White;
      this.label3D1.Location = new System.Drawing.Point(14, 17);
      this.label3D1.Name = "label3D1";
      this.label3D1.Offset = 2;
      this.label3D1.Rotation = 0;
      this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
      this.label3D1.Size = new System.Drawing.Size(141, 29);
      this.label3D1.TabIndex = 0;
      this.label3D1.Text = "Stable Time (sec.)";
      this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Left;
      this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Normal;
      // 
      // lblSettle
      // 
      this.lblSettle.BackColor = System.Drawing.Color.White;
      this.lblSettle.BorderColor = System.Drawing.Color.Black;
      this.lblSettle.BorderWidth = 1;
      this.lblSettle.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
      this.lblSettle.HighlightColor = System.Drawing.Color.White;
      this.lblSettle.Location = new System.Drawing.Point(14, 52);
      this.lblSettle.Name = "lblSettle";
      this.lblSettle.Offset = 2;
      this.lblSettle.Rotation = 0;
      this.lblSettle.ShadowColor = System.Drawing.Color.DarkGray;
      this.lblSettle.Size = new System.Drawing.Size(141, 45);
      this.lblSettle.TabIndex = 1;
      this.lblSettle.Text = "5";
      this.lblSettle.TextPosition = SeltaTro.Controls.TextAlignment.Left;
      this.lblSettle.TextStyle = SeltaTro.Controls.TextStyle.Normal;
      this.lblSettle.Click += new System.EventHandler(this.lblSettle_Click);
      // 
      // lblThreshold
      // 
      this.lblThreshold.BackColor = System.Drawing.Color.White;
      this.lblThreshold.BorderColor = System.Drawing.Color.Black;
      this.lblThreshold.BorderWidth = 1;
      this.lblThreshold.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
      this.lblThreshold.HighlightColor = System.Drawing.Color.White;
      this.lblThreshold.Location = new System.Drawing.Point(185, 52);
      this.lblThreshold.Name = "lblThreshold";
      this.lblThreshold.Offset = 2;
      this.lblThreshold.Rotation = 0;
      this.lblThreshold.ShadowColor = System.Drawing.Color.DarkGray;
      this.lblThreshold.Size = new System.Drawing.Size(141, 45);
      this.lblThreshold.TabIndex = 3;
      this.lblThreshold.Text = "5000";
      this.lblThreshold.TextPosition = SeltaTro.Controls.TextAlignment.Left;
      this.lblThreshold.TextStyle = SeltaTro.Controls.TextStyle.Normal;
      this.lblThreshold.Visible = false;
      this.lblThreshold.Click += new System.EventHandler(this.lblThreshold_Click);
      // 
      // label3D4
      // 
      this.label3D4.BackColor = System.Drawing.Color.White;
      this.label3D4.BorderColor = System.Drawing.Color.Black;
      this.label3D4.BorderWidth = 0;
      this.label3D4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.label3D4.HighlightColor = System.Drawing.Color.White;
      this.label3D4.Location = new System.Drawing.Point(185, 17);
      this.label3D4.Name = "label3D4";
      this.label3D4.Offset = 2;
      this.label3D4.Rotation = 0;
      this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
      this.label3D4.Size = new System.Drawing.Size(141, 29);
      this.label3D4.TabIndex = 2;
      this.label3D4.Text = "Axle Threshold";
      this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.Left;
      this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Normal;
      this.label3D4.Visible = false;
      // 
      // lblFinal
      // 
      this.lblFinal.BackColor = System.Drawing.Color.White;
      this.lblFinal.BorderColor = System.Drawing.Color.Black;
      this.lblFinal.BorderWidth = 1;
      this.lblFinal.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
      this.lblFinal.HighlightColor = System.Drawing.Color.White;
      this.lblFinal.Location = new System.Drawing.Point(14, 147);
      this.lblFinal.Name = "lblFinal";
      this.lblFinal.Offset = 2;
      this.lblFinal.Rotation = 0;
      this.lblFinal.ShadowColor = System.Drawing.Color.DarkGray;
      this.lblFinal.Size = new System.Drawing.Size(141, 45);
      this.lblFinal.TabIndex = 5;
      this.lblFinal.Text = "30";
      this.lblFinal.TextPosition = SeltaTro.Controls.TextAlignment.Left;
      this.lblFinal.TextStyle = SeltaTro.Controls.TextStyle.Normal;
      this.lblFinal.Click += new System.EventHandler(this.lblFinal_Click);
      // 
      // label3D6
      // 
      this.label3D6.BackColor = System.Drawing.Color.White;
      this.label3D6.BorderColor = System.Drawing.Color.Black;
      this.label3D6.BorderWidth = 0;
      this.label3D6.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this.label3D6.HighlightColor = System.Drawing.Color.White;
      this.label3D6.Location = new System.Drawing.Point(14, 112);
      this.label3D6.Name = "label3D6";
      this.label3D6.Offset = 2;
      this.label3D6.Rotation = 0;
      this.label3D6.ShadowColor = System.Drawing.Color.DarkGray;
      this.label3D6.Size = new System.Drawing.Size(141, 29);
      this.label3D6.TabIndex = 4;
      this.label3D6.Text = "Final Time (sec.)";
      this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.Left;
      this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Normal;
      // 
      // AxleSettings
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Caption = "Timers";
      this.Controls.Add(this.lblFinal);
      this.Controls.Add(this.label3D6);
      this.Controls.Add(this.lblThreshold);
      this.Controls.Add(this.label3D4);
      this.Controls.Add(this.lblSettle);
      this.Controls.Add(this.label3D1);
      this.GroupName = "Axle Weigher";
      this.Mode = SeltaTro.AdminGroup.Administrator;
      this.Name = "AxleSettings";
      this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.AxleSettings_OnShown);
      this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.AxleSettings_OnSave);
      this.ResumeLayout(false);

    }

    #endregion

    private SeltaTro.Controls.Label3D label3D1;
    private SeltaTro.Controls.Label3D lblSettle;
    private SeltaTro.Controls.Label3D lblThreshold;
    private SeltaTro.Controls.Label3D label3D4;
    private SeltaTro.Controls.Label3D lblFinal;
    private SeltaTro.Controls.Label3D label3D6;
  }
}
