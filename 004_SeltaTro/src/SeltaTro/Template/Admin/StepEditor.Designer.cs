namespace SeltaTro.Template.Admin
{
    partial class StepEditor
    {
        // <summary>
        // Required designer variable.
        // </summary>
        private System.ComponentModel.IContainer components = null;

        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepEditor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Option3 = new System.Windows.Forms.Button();
            this.Option4 = new System.Windows.Forms.Button();
            this.lblOption4 = new SeltaTro.Controls.Label3D();
            this.lblOption3 = new SeltaTro.Controls.Label3D();
            this.Option1 = new System.Windows.Forms.Button();
            this.Option2 = new System.Windows.Forms.Button();
            this.lblOption2 = new SeltaTro.Controls.Label3D();
            this.lblOption1 = new SeltaTro.Controls.Label3D();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.imageBox1);
            this.panel1.Controls.Add(this.label3D3);
            this.panel1.Controls.Add(this.label3D2);
            this.panel1.Controls.Add(this.label3D1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(601, 169);
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(76, 87);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(101, 30);
            this.label3D3.TabIndex = 18;
            this.label3D3.Text = "Caption";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(76, 3);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(101, 30);
            this.label3D2.TabIndex = 17;
            this.label3D2.Text = "Variable";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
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
            this.label3D1.Size = new System.Drawing.Size(101, 30);
            this.label3D1.TabIndex = 16;
            this.label3D1.Text = "Step";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = System.Drawing.Color.Silver;
            this.button3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button3.Location = new System.Drawing.Point(76, 123);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(522, 42);
            this.button3.TabIndex = 15;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.Silver;
            this.button2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(76, 39);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(522, 42);
            this.button2.TabIndex = 14;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Silver;
            this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 39);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 42);
            this.button1.TabIndex = 13;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Controls.Add(this.Option3);
            this.panel2.Controls.Add(this.Option4);
            this.panel2.Controls.Add(this.lblOption4);
            this.panel2.Controls.Add(this.lblOption3);
            this.panel2.Controls.Add(this.Option1);
            this.panel2.Controls.Add(this.Option2);
            this.panel2.Controls.Add(this.lblOption2);
            this.panel2.Controls.Add(this.lblOption1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 169);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(601, 205);
            // 
            // Option3
            // 
            this.Option3.BackColor = System.Drawing.Color.Silver;
            this.Option3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Option3.Location = new System.Drawing.Point(3, 128);
            this.Option3.Name = "Option3";
            this.Option3.Size = new System.Drawing.Size(294, 44);
            this.Option3.TabIndex = 38;
            this.Option3.Click += new System.EventHandler(this.Option3_Click);
            // 
            // Option4
            // 
            this.Option4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Option4.BackColor = System.Drawing.Color.Silver;
            this.Option4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Option4.Location = new System.Drawing.Point(303, 128);
            this.Option4.Name = "Option4";
            this.Option4.Size = new System.Drawing.Size(294, 44);
            this.Option4.TabIndex = 37;
            this.Option4.Click += new System.EventHandler(this.Option4_Click);
            // 
            // lblOption4
            // 
            this.lblOption4.BackColor = System.Drawing.Color.Transparent;
            this.lblOption4.BorderColor = System.Drawing.Color.Black;
            this.lblOption4.BorderWidth = 0;
            this.lblOption4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOption4.ForeColor = System.Drawing.Color.Black;
            this.lblOption4.HighlightColor = System.Drawing.Color.White;
            this.lblOption4.Location = new System.Drawing.Point(303, 92);
            this.lblOption4.Name = "lblOption4";
            this.lblOption4.Offset = 1;
            this.lblOption4.Rotation = 0;
            this.lblOption4.ShadowColor = System.Drawing.Color.DimGray;
            this.lblOption4.Size = new System.Drawing.Size(294, 30);
            this.lblOption4.TabIndex = 36;
            this.lblOption4.Text = "Database Name";
            this.lblOption4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOption4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // lblOption3
            // 
            this.lblOption3.BackColor = System.Drawing.Color.Transparent;
            this.lblOption3.BorderColor = System.Drawing.Color.Black;
            this.lblOption3.BorderWidth = 0;
            this.lblOption3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOption3.ForeColor = System.Drawing.Color.Black;
            this.lblOption3.HighlightColor = System.Drawing.Color.White;
            this.lblOption3.Location = new System.Drawing.Point(3, 92);
            this.lblOption3.Name = "lblOption3";
            this.lblOption3.Offset = 1;
            this.lblOption3.Rotation = 0;
            this.lblOption3.ShadowColor = System.Drawing.Color.DimGray;
            this.lblOption3.Size = new System.Drawing.Size(294, 30);
            this.lblOption3.TabIndex = 35;
            this.lblOption3.Text = "Data Source (Server)";
            this.lblOption3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOption3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // Option1
            // 
            this.Option1.BackColor = System.Drawing.Color.Silver;
            this.Option1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Option1.Location = new System.Drawing.Point(3, 42);
            this.Option1.Name = "Option1";
            this.Option1.Size = new System.Drawing.Size(294, 44);
            this.Option1.TabIndex = 34;
            this.Option1.Click += new System.EventHandler(this.Option1_Click);
            // 
            // Option2
            // 
            this.Option2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Option2.BackColor = System.Drawing.Color.Silver;
            this.Option2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Option2.Location = new System.Drawing.Point(303, 42);
            this.Option2.Name = "Option2";
            this.Option2.Size = new System.Drawing.Size(294, 44);
            this.Option2.TabIndex = 33;
            this.Option2.Click += new System.EventHandler(this.Option2_Click);
            // 
            // lblOption2
            // 
            this.lblOption2.BackColor = System.Drawing.Color.Transparent;
            this.lblOption2.BorderColor = System.Drawing.Color.Black;
            this.lblOption2.BorderWidth = 0;
            this.lblOption2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOption2.ForeColor = System.Drawing.Color.Black;
            this.lblOption2.HighlightColor = System.Drawing.Color.White;
            this.lblOption2.Location = new System.Drawing.Point(303, 6);
            this.lblOption2.Name = "lblOption2";
            this.lblOption2.Offset = 1;
            this.lblOption2.Rotation = 0;
            this.lblOption2.ShadowColor = System.Drawing.Color.DimGray;
            this.lblOption2.Size = new System.Drawing.Size(294, 30);
            this.lblOption2.TabIndex = 32;
            this.lblOption2.Text = "Database Name";
            this.lblOption2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOption2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // lblOption1
            // 
            this.lblOption1.BackColor = System.Drawing.Color.Transparent;
            this.lblOption1.BorderColor = System.Drawing.Color.Black;
            this.lblOption1.BorderWidth = 0;
            this.lblOption1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOption1.ForeColor = System.Drawing.Color.Black;
            this.lblOption1.HighlightColor = System.Drawing.Color.White;
            this.lblOption1.Location = new System.Drawing.Point(3, 6);
            this.lblOption1.Name = "lblOption1";
            this.lblOption1.Offset = 1;
            this.lblOption1.Rotation = 0;
            this.lblOption1.ShadowColor = System.Drawing.Color.DimGray;
            this.lblOption1.Size = new System.Drawing.Size(294, 30);
            this.lblOption1.TabIndex = 31;
            this.lblOption1.Text = "Data Source (Server)";
            this.lblOption1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOption1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BorderColor = System.Drawing.Color.Black;
            this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
            this.imageBox1.ImageName = null;
            this.imageBox1.Location = new System.Drawing.Point(6, 99);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(64, 64);
            this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox1.TabIndex = 19;
            this.imageBox1.Text = "imageBox1";
            this.imageBox1.Click += new System.EventHandler(this.imageBox1_Click);
            // 
            // StepEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "StepEditor";
            this.Size = new System.Drawing.Size(601, 374);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.StepEditor_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.StepEditor_OnSave);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private SeltaTro.Controls.Label3D label3D3;
        private SeltaTro.Controls.Label3D label3D2;
        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel2;
        private SeltaTro.Controls.ImageBox imageBox1;
        private System.Windows.Forms.Button Option3;
        private System.Windows.Forms.Button Option4;
        private SeltaTro.Controls.Label3D lblOption4;
        private SeltaTro.Controls.Label3D lblOption3;
        private System.Windows.Forms.Button Option1;
        private System.Windows.Forms.Button Option2;
        private SeltaTro.Controls.Label3D lblOption2;
        private SeltaTro.Controls.Label3D lblOption1;
    }
}
