/*
 * Shows a caption, initially SYSTEM OFFLINE, in a shadowed 3D label that fills the control, and
 * exposes it through Caption. A 5-second timer starts enabled and turns itself off at its first
 * tick; pressing the label enables it and releasing disables it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace zendalia.Panels
{
    public class ucIdle : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Timer tmrRestart;

        public ucIdle()
        {
            InitializeComponent();
        }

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
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.tmrRestart = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.White;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3D1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(0, 0);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 1;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D1.Size = new System.Drawing.Size(483, 269);
            this.label3D1.TabIndex = 0;
            this.label3D1.Text = "SYSTEM OFFLINE";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            this.label3D1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label3D1_MouseDown);
            this.label3D1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label3D1_MouseUp);
            // 
            // tmrRestart
            // 
            this.tmrRestart.Enabled = true;
            this.tmrRestart.Interval = 5000;
            this.tmrRestart.Tick += new System.EventHandler(this.tmrRestart_Tick);
            // 
            // ucIdle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label3D1);
            this.Name = "ucIdle";
            this.Size = new System.Drawing.Size(483, 269);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Passes straight through to the label's Text, so there is no separate stored copy.
        /// </summary>
        public string Caption
        {
            get
            {
                return label3D1.Text;
            }
            set
            {
                label3D1.Text = value;
            }
        }

        /// <summary>
        /// Disabling here means each enable gives at most one tick.
        /// </summary>
        private void tmrRestart_Tick(object sender, EventArgs e)
        {
            tmrRestart.Enabled = false;
        }

        private void label3D1_MouseDown(object sender, MouseEventArgs e)
        {
            tmrRestart.Enabled = true;
        }

        private void label3D1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing within 5000 ms stops the timer before any tick.
            tmrRestart.Enabled = false;
        }
    }
}
