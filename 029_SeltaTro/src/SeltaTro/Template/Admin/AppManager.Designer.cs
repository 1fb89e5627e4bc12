namespace SeltaTro.Template.Admin {
  partial class AppManager {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {

      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppManager));
      this.panel1 = new System.Windows.Forms.Panel();
      this.imageBox4 = new SeltaTro.Controls.ImageBox();
      this.imageBox3 = new SeltaTro.Controls.ImageBox();
      this.imageBox2 = new SeltaTro.Controls.ImageBox();
      this.imageBox1 = new SeltaTro.Controls.ImageBox();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.panel1.Controls.Add(this.imageBox4);
      this.panel1.Controls.Add(this.imageBox3);
      this.panel1.Controls.Add(this.imageBox2);
      this.panel1.Controls.Add(this.imageBox1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel1.Location = new System.Drawing.Point(562, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(94, 405);
      // 
      // imageBox4
      // 
      this.imageBox4.BackColor = System.Drawing.Color.Transparent;
      this.imageBox4.BorderColor = System.Drawing.Color.Black;
      this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
      this.imageBox4.ImageName = null;
      this.imageBox4.Location = new System.Drawing.Point(15, 267);
      this.imageBox4.Name = "imageBox4";
      this.imageBox4.Size = new System.Drawing.Size(64, 64);
      this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
      this.imageBox4.TabIndex = 10;
      this.imageBox4.Text = "imageBox4";
      this.imageBox4.Click += new System.EventHandler(this.pictureBox4_Click);
      // 
      // imageBox3
      // 
      this.imageBox3.BackColor = System.Drawing.Color.Transparent;
      this.imageBox3.BorderColor = System.Drawing.Color.Black;
      this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
      this.imageBox3.ImageName = null;
      this.imageBox3.Location = new System.Drawing.Point(15, 186);
      this.imageBox3.Name = "imageBox3";
      this.imageBox3.Size = new System.Drawing.Size(64, 64);
      this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
      this.imageBox3.TabIndex = 9;
      this.imageBox3.Text = "imageBox3";
      this.imageBox3.Click += new System.EventHandler(this.pictureBox3_Click);
      // 
      // imageBox2
      // 
      this.imageBox2.BackColor = System.Drawing.Color.Transparent;
      this.imageBox2.BorderColor = System.Drawing.Color.Black;
      this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
      this.imageBox2.ImageName = null;
      this.imageBox2.Location = new System.Drawing.Point(15, 105);
      this.imageBox2.Name = "imageBox2";
      this.imageBox2.Size = new System.Drawing.Size(64, 64);
      this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
      this.imageBox2.TabIndex = 8;
      this.imageBox2.Text = "imageBox2";
      this.imageBox2.Click += new System.EventHandler(this.pictureBox2_Click);
      // 
      // imageBox1
      // 
      this.imageBox1.BackColor = System.Drawing.Color.Transparent;
      this.imageBox1.BorderColor = System.Drawing.Color.Black;
      this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
      this.imageBox1.ImageName = null;
      this.imageBox1.Location = new System.Drawing.Point(15, 24);
      this.imageBox1.Name = "imageBox1";
      this.imageBox1.Size = new System.Drawing.Size(64, 64);
      this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
      this.imageBox1.TabIndex = 4;
      this.imageBox1.Text = "imageBox1";
      this.imageBox1.Click += new System.EventHandler(this.pictureBox1_Click);
      // 
      // listBox1
      // 
      this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
      this.listBox1.Location = new System.Drawing.Point(0, 0);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(562, 402);
      this.listBox1.TabIndex = 1;
      // 
      // AppManager
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
      this.Caption = "Application";
      this.Controls.Add(this.listBox1);
      this.Controls.Add(this.panel1);
      this.GroupName = "Application";
      this.Mode = SeltaTro.AdminGroup.Both;
      this.Name = "AppManager";
      this.Size = new System.Drawing.Size(656, 405);
      this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.AppManager_OnShown);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ListBox listBox1;
    private SeltaTro.Controls.ImageBox imageBox1;
    private SeltaTro.Controls.ImageBox imageBox2;
    private SeltaTro.Controls.ImageBox imageBox4;
    private SeltaTro.Controls.ImageBox imageBox3;
  }
}
