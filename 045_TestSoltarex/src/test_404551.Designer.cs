namespace TestSoltarex
{
    public partial class test_404551 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.buttonExit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_com9_b = new System.Windows.Forms.Panel();
            this.button_com9_b = new System.Windows.Forms.Button();
            this.panel_com8 = new System.Windows.Forms.Panel();
            this.button_com8 = new System.Windows.Forms.Button();
            this.panel_com9_a = new System.Windows.Forms.Panel();
            this.button_com9_a = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(553, 5);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(80, 465);
            this.buttonExit.TabIndex = 224;
            this.buttonExit.Text = "BACK";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Roboto", 22F);
            this.label4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(544, 465);
            this.label4.Text = "Seriali Optional (404551)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_com9_b
            // 
            this.panel_com9_b.BackColor = System.Drawing.Color.Gray;
            this.panel_com9_b.Location = new System.Drawing.Point(168, 142);
            this.panel_com9_b.Name = "panel_com9_b";
            this.panel_com9_b.Size = new System.Drawing.Size(23, 28);
            // 
            // button_com9_b
            // 
            this.button_com9_b.BackColor = System.Drawing.Color.SteelBlue;
            this.button_com9_b.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.button_com9_b.ForeColor = System.Drawing.Color.White;
            this.button_com9_b.Location = new System.Drawing.Point(10, 142);
            this.button_com9_b.Name = "button_com9_b";
            this.button_com9_b.Size = new System.Drawing.Size(154, 28);
            this.button_com9_b.TabIndex = 252;
            this.button_com9_b.Text = "COM 9 (RS-422)";
            this.button_com9_b.Click += new System.EventHandler(this.button_com9_b_Click);
            // 
            // panel_com8
            // 
            this.panel_com8.BackColor = System.Drawing.Color.Gray;
            this.panel_com8.Location = new System.Drawing.Point(168, 82);
            this.panel_com8.Name = "panel_com8";
            this.panel_com8.Size = new System.Drawing.Size(23, 28);
            // 
            // button_com8
            // 
            this.button_com8.BackColor = System.Drawing.Color.SteelBlue;
            this.button_com8.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.button_com8.ForeColor = System.Drawing.Color.White;
            this.button_com8.Location = new System.Drawing.Point(10, 82);
            this.button_com8.Name = "button_com8";
            this.button_com8.Size = new System.Drawing.Size(154, 28);
            this.button_com8.TabIndex = 251;
            this.button_com8.Text = "COM 8 (RS-232)";
            this.button_com8.Click += new System.EventHandler(this.button_com8_Click);
            // 
            // panel_com9_a
            // 
            this.panel_com9_a.BackColor = System.Drawing.Color.Gray;
            this.panel_com9_a.Location = new System.Drawing.Point(168, 112);
            this.panel_com9_a.Name = "panel_com9_a";
            this.panel_com9_a.Size = new System.Drawing.Size(23, 28);
            // 
            // button_com9_a
            // 
            this.button_com9_a.BackColor = System.Drawing.Color.SteelBlue;
            this.button_com9_a.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.button_com9_a.ForeColor = System.Drawing.Color.White;
            this.button_com9_a.Location = new System.Drawing.Point(10, 112);
            this.button_com9_a.Name = "button_com9_a";
            this.button_com9_a.Size = new System.Drawing.Size(154, 28);
            this.button_com9_a.TabIndex = 250;
            this.button_com9_a.Text = "COM 9 (RS-232)";
            this.button_com9_a.Click += new System.EventHandler(this.button_com9_a_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 208);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(181, 152);
            this.textBox1.TabIndex = 256;
            this.textBox1.Text = "COM8: 115200 - N - 8 - 1\r\ncollegare:     2-3\r\n\r\nCOM9: 115200 - N - 8 - 1\r\ncollegare:      2-3" +
                "\r\n                    1-7\r\n                    6-9";
            // 
            // test_404551
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel_com9_b);
            this.Controls.Add(this.button_com9_b);
            this.Controls.Add(this.panel_com8);
            this.Controls.Add(this.button_com8);
            this.Controls.Add(this.panel_com9_a);
            this.Controls.Add(this.button_com9_a);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "test_404551";
            this.Text = " test 404551";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_com9_b;
        private System.Windows.Forms.Button button_com9_b;
        private System.Windows.Forms.Panel panel_com8;
        private System.Windows.Forms.Button button_com8;
        private System.Windows.Forms.Panel panel_com9_a;
        private System.Windows.Forms.Button button_com9_a;
        private System.Windows.Forms.TextBox textBox1;
    }
}
