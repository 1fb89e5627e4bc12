namespace AxleWeigher
{
  partial class AxleWeighControl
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
      this.ucMain1 = new zendalia.Panels.ucMain();
      this.SuspendLayout();
      // 
      // ucMain1
      // 
      this.ucMain1.BackColor = System.Drawing.Color.White;
      this.ucMain1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucMain1.Location = new System.Drawing.Point(0, 0);
      this.ucMain1.Name = "ucMain1";
      this.ucMain1.Size = new System.Drawing.Size(679, 467);
      this.ucMain1.TabIndex = 0;
      // 
      // AxleWeighControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.ucMain1);
      this.Name = "AxleWeighControl";
      this.Size = new System.Drawing.Size(679, 467);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
