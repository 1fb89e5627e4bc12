/*
 * Borderless, maximized form whose whole client area is one ucScales control. Start passes
 * straight through to the control. The control's button stops it and hides the form rather than
 * closing it, so the same instance can be started and shown again. Both paths catch any exception
 * and report it through ErrorDialog instead of letting it escape.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;




namespace SeltaTro.Scales
{
	/// <summary>
	/// Summary description for frmScales.
	/// </summary>
	public class frmScales : System.Windows.Forms.Form
	{
        private ucScales ucScales1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.ucScales1 = new ucScales();
            this.SuspendLayout();
            // 
            // ucScales1
            // 
            this.ucScales1.BackColor = System.Drawing.Color.Gainsboro;
            this.ucScales1.Caption = "Close";
            this.ucScales1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucScales1.Location = new System.Drawing.Point(0, 0);
            this.ucScales1.Name = "ucScales1";
            this.ucScales1.Size = new System.Drawing.Size(640, 480);
            this.ucScales1.TabIndex = 1;
            this.ucScales1.ButtonClicked += new System.EventHandler(this.imageButton1_Click);
            // 
            // frmScales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.ucScales1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmScales";
            this.Text = "frmScales";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

		}
		#endregion

        public frmScales()
		{
            InitializeComponent();
        }

        /// <summary>
        /// Wired to ucScales1.ButtonClicked in InitializeComponent; it is the form's only exit,
        /// since ControlBox is off and there is no border.
        /// </summary>
        private void imageButton1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stop runs before Hide, so the control does not keep running behind a hidden
                // form. If Stop throws, Hide is skipped and the form stays visible.
                this.ucScales1.Stop();
                this.Hide();
            }
            catch (Exception excep)
            {
                Forms.ErrorDialog.ShowException(excep);
            }
        }

        public void Start()
        {
            try
            {
                this.ucScales1.Start();
            }
            catch (Exception excep)
            {
                Forms.ErrorDialog.ShowException(excep);
            }
        }
    }
}
