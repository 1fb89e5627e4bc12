namespace SeltaTro.Scales
{
    partial class ucScales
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlClient = new System.Windows.Forms.Panel();
            this.pnlS = new System.Windows.Forms.Panel();
            this.pnlC = new System.Windows.Forms.Panel();
            this.pnlB = new System.Windows.Forms.Panel();
            this.pnlA = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 397);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 71);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Silver;
            this.button1.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(612, 64);
            this.button1.TabIndex = 0;
            this.button1.Text = "Close";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnlClient
            // 
            this.pnlClient.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlClient.Controls.Add(this.pnlS);
            this.pnlClient.Controls.Add(this.pnlC);
            this.pnlClient.Controls.Add(this.pnlB);
            this.pnlClient.Controls.Add(this.pnlA);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(618, 397);
            this.pnlClient.Resize += new System.EventHandler(this.pnlClient_Resize);
            // 
            // pnlS
            // 
            this.pnlS.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlS.Location = new System.Drawing.Point(0, 285);
            this.pnlS.Name = "pnlS";
            this.pnlS.Size = new System.Drawing.Size(618, 112);
            // 
            // pnlC
            // 
            this.pnlC.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlC.Location = new System.Drawing.Point(0, 190);
            this.pnlC.Name = "pnlC";
            this.pnlC.Size = new System.Drawing.Size(618, 95);
            // 
            // pnlB
            // 
            this.pnlB.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlB.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlB.Location = new System.Drawing.Point(0, 95);
            this.pnlB.Name = "pnlB";
            this.pnlB.Size = new System.Drawing.Size(618, 95);
            // 
            // pnlA
            // 
            this.pnlA.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlA.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlA.Location = new System.Drawing.Point(0, 0);
            this.pnlA.Name = "pnlA";
            this.pnlA.Size = new System.Drawing.Size(618, 95);
            // 
            // ucScales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.panel1);
            this.Name = "ucScales";
            this.Size = new System.Drawing.Size(618, 468);
            this.panel1.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.Panel pnlA;
        private System.Windows.Forms.Panel pnlS;
        private System.Windows.Forms.Panel pnlC;
        private System.Windows.Forms.Panel pnlB;
    }
}
