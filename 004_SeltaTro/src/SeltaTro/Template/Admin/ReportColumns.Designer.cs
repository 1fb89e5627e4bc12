namespace SeltaTro.Template.Admin
{
    partial class ReportColumns
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportColumns));
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageBox4 = new SeltaTro.Controls.ImageBox();
            this.imageBox3 = new SeltaTro.Controls.ImageBox();
            this.imageBox2 = new SeltaTro.Controls.ImageBox();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(211, 400);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(211, 394);
            this.listBox1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel2.Controls.Add(this.imageBox4);
            this.panel2.Controls.Add(this.imageBox3);
            this.panel2.Controls.Add(this.imageBox2);
            this.panel2.Controls.Add(this.imageBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(211, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 400);
            // 
            // imageBox4
            // 
            this.imageBox4.BackColor = System.Drawing.Color.Transparent;
            this.imageBox4.BorderColor = System.Drawing.Color.Black;
            this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
            this.imageBox4.ImageName = null;
            this.imageBox4.Location = new System.Drawing.Point(6, 248);
            this.imageBox4.Name = "imageBox4";
            this.imageBox4.Size = new System.Drawing.Size(64, 64);
            this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox4.TabIndex = 17;
            this.imageBox4.Text = "imageBox4";
            this.imageBox4.Click += new System.EventHandler(this.imageBox4_Click);
            // 
            // imageBox3
            // 
            this.imageBox3.BackColor = System.Drawing.Color.Transparent;
            this.imageBox3.BorderColor = System.Drawing.Color.Black;
            this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
            this.imageBox3.ImageName = null;
            this.imageBox3.Location = new System.Drawing.Point(6, 170);
            this.imageBox3.Name = "imageBox3";
            this.imageBox3.Size = new System.Drawing.Size(64, 64);
            this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox3.TabIndex = 16;
            this.imageBox3.Text = "imageBox3";
            this.imageBox3.Click += new System.EventHandler(this.imageBox3_Click);
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.Color.Transparent;
            this.imageBox2.BorderColor = System.Drawing.Color.Black;
            this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
            this.imageBox2.ImageName = null;
            this.imageBox2.Location = new System.Drawing.Point(6, 92);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.Size = new System.Drawing.Size(64, 64);
            this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox2.TabIndex = 15;
            this.imageBox2.Text = "imageBox2";
            this.imageBox2.Click += new System.EventHandler(this.imageBox2_Click);
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BorderColor = System.Drawing.Color.Black;
            this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
            this.imageBox1.ImageName = null;
            this.imageBox1.Location = new System.Drawing.Point(8, 14);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(64, 64);
            this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox1.TabIndex = 14;
            this.imageBox1.Text = "imageBox1";
            this.imageBox1.Click += new System.EventHandler(this.imageBox1_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel3.Controls.Add(this.listBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(291, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(247, 400);
            // 
            // listBox2
            // 
            this.listBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.listBox2.Location = new System.Drawing.Point(0, 0);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(247, 394);
            this.listBox2.TabIndex = 2;
            // 
            // ReportColumns
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ReportColumns";
            this.Size = new System.Drawing.Size(538, 400);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ReportColumns_OnShown);
            this.Resize += new System.EventHandler(this.ReportColumns_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private SeltaTro.Controls.ImageBox imageBox1;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox3;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
    }
}
