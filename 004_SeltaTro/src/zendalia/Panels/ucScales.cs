/*
 * A WinForms user control stacks four labelled ScaleControl rows (steer axle, drive axle, trailer
 * axle, gross weight) above a bottom bar that holds a start button and a LogoButton. Start and
 * Stop pass the call on to the four scales in order, and any exception goes only to Trace.
 * Clicking the start button saves each scale's ScaleName to local settings but does not start the
 * scales.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Scales;

namespace zendalia.Panels
{
    public class ucScales : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Reads and writes the start button's text, so setting it replaces the default "START".
        /// </summary>
        public string Caption
        {
            get { return btnStart.Text; }
            set { btnStart.Text = value; }
        }

        public ucScales()
        {
            InitializeComponent();
        }

        public void Start()
        {
			try
			{
				// All four calls share one try block, so if scale2 throws, scale3 and scale4 are
				// never started.
				scale1.Start();
				scale2.Start();
 				scale3.Start();
				scale4.Start();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
        }

        public void Stop()
        {
			try
			{
				// Works like Start: a throw from scale1 means scale2 to scale4 get no Stop call.
				scale1.Stop();
				scale2.Stop();
				scale3.Stop();
				scale4.Stop();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
        }

        private void panel2_Resize(object sender, EventArgs e)
        {

        }

        private void START_Click(object sender, EventArgs e)
        {
			try
			{

				// Keys Scale1 to Scale4 match scale1 to scale4 under the "Scales" section. The
				// designer sets every ScaleName to "A", so unless it is changed elsewhere, "A" is
				// stored four times.
				SeltaTro.Utility.LocalSettings.WriteString("Scales", "Scale1", scale1.ScaleName);
				SeltaTro.Utility.LocalSettings.WriteString("Scales", "Scale2", scale2.ScaleName);
				SeltaTro.Utility.LocalSettings.WriteString("Scales", "Scale3", scale3.ScaleName);
				SeltaTro.Utility.LocalSettings.WriteString("Scales", "Scale4", scale4.ScaleName);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
		}

        private void logoButton1_BeforePassword()
        {
        }

        private void logoButton1_AfterPassword()
        {
        }

        #region Designer Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what prevents a
            // failure here.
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.logoButton1 = new SeltaTro.Controls.LogoButton();
			this.btnStart = new System.Windows.Forms.Button();
			this.label3D1 = new SeltaTro.Controls.Label3D();
			this.label3D2 = new SeltaTro.Controls.Label3D();
			this.label3D3 = new SeltaTro.Controls.Label3D();
			this.label3D4 = new SeltaTro.Controls.Label3D();
			this.scale1 = new SeltaTro.Scales.ScaleControl();
			this.scale2 = new SeltaTro.Scales.ScaleControl();
			this.scale3 = new SeltaTro.Scales.ScaleControl();
			this.scale4 = new SeltaTro.Scales.ScaleControl();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnStart);
			this.panel1.Controls.Add(this.logoButton1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point( 0, 491);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(979, 52);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(979, 491);
			this.panel2.Resize += new System.EventHandler(this.panel2_Resize);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.scale1);
			this.panel3.Controls.Add(this.label3D1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(979, 107);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.scale2);
			this.panel4.Controls.Add(this.label3D2);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 107);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(979, 119);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.scale3);
			this.panel5.Controls.Add(this.label3D3);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 226);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(979, 116);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.scale4);
			this.panel6.Controls.Add(this.label3D4);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 342);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(979, 149);
			// 
			// logoButton1
			// 
			this.logoButton1.BackColor = System.Drawing.Color.Transparent;
			this.logoButton1.Dock = System.Windows.Forms.DockStyle.Right;
			this.logoButton1.IsPressed = false;
			this.logoButton1.Location = new System.Drawing.Point(779, 0);
			this.logoButton1.Name = "logoButton1";
			this.logoButton1.Size = new System.Drawing.Size(200, 52);
			this.logoButton1.TabIndex = 1;
			this.logoButton1.TechPassword = null;
			this.logoButton1.Text = "logoButton1";
			this.logoButton1.TimerDuration = 3;
			this.logoButton1.UserPassword = null;
			this.logoButton1.BeforePassword += new SeltaTro.Controls.LogoButton.LogoEventHandler(this.logoButton1_BeforePassword);
			this.logoButton1.AfterPassword += new SeltaTro.Controls.LogoButton.LogoEventHandler(this.logoButton1_AfterPassword);
			// 
			// btnStart
			// 
			this.btnStart.BackColor = System.Drawing.Color.PaleGreen;
			this.btnStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStart.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Bold);
			this.btnStart.Location = new System.Drawing.Point(0, 0);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(779, 52);
			this.btnStart.TabIndex = 2;
			this.btnStart.Text = "START";
			this.btnStart.Click += new System.EventHandler(this.START_Click);
			// 
			// label3D1
			// 
			this.label3D1.BackColor = System.Drawing.Color.White;
			this.label3D1.BorderColor = System.Drawing.Color.Black;
			this.label3D1.BorderWidth = 0;
			this.label3D1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3D1.ForeColor = System.Drawing.Color.Black;
			this.label3D1.HighlightColor = System.Drawing.Color.White;
			this.label3D1.Location = new System.Drawing.Point(0, 0);
			this.label3D1.Name = "label3D1";
			this.label3D1.Offset = 1;
			this.label3D1.Rotation = 0;
			this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D1.Size = new System.Drawing.Size(75, 107);
			this.label3D1.TabIndex = 2;
			this.label3D1.Text = "STEER AXLE";
			this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D2
			// 
			this.label3D2.BackColor = System.Drawing.Color.White;
			this.label3D2.BorderColor = System.Drawing.Color.Black;
			this.label3D2.BorderWidth = 0;
			this.label3D2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3D2.ForeColor = System.Drawing.Color.Black;
			this.label3D2.HighlightColor = System.Drawing.Color.White;
			this.label3D2.Location = new System.Drawing.Point(0, 0);
			this.label3D2.Name = "label3D2";
			this.label3D2.Offset = 1;
			this.label3D2.Rotation = 0;
			this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D2.Size = new System.Drawing.Size(75, 119);
			this.label3D2.TabIndex = 2;
			this.label3D2.Text = "DRIVE AXLE";
			this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D3
			// 
			this.label3D3.BackColor = System.Drawing.Color.White;
			this.label3D3.BorderColor = System.Drawing.Color.Black;
			this.label3D3.BorderWidth = 0;
			this.label3D3.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3D3.ForeColor = System.Drawing.Color.Black;
			this.label3D3.HighlightColor = System.Drawing.Color.White;
			this.label3D3.Location = new System.Drawing.Point(0, 0);
			this.label3D3.Name = "label3D3";
			this.label3D3.Offset = 1;
			this.label3D3.Rotation = 0;
			this.label3D3.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D3.Size = new System.Drawing.Size(75, 116);
			this.label3D3.TabIndex = 2;
			this.label3D3.Text = "TRAILER AXLE";
			this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// label3D4
			// 
			this.label3D4.BackColor = System.Drawing.Color.White;
			this.label3D4.BorderColor = System.Drawing.Color.Black;
			this.label3D4.BorderWidth = 0;
			this.label3D4.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3D4.ForeColor = System.Drawing.Color.Black;
			this.label3D4.HighlightColor = System.Drawing.Color.White;
			this.label3D4.Location = new System.Drawing.Point(0, 0);
			this.label3D4.Name = "label3D4";
			this.label3D4.Offset = 1;
			this.label3D4.Rotation = 0;
			this.label3D4.ShadowColor = System.Drawing.Color.DimGray;
			this.label3D4.Size = new System.Drawing.Size(75, 149);
			this.label3D4.TabIndex = 2;
			this.label3D4.Text = "GROSS WEIGHT";
			this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.Center;
			this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
			// 
			// scale1
			// 
			this.scale1.AutoChangeLight = true;
			this.scale1.AutoResizeWeight = false;
			this.scale1.AveragePieceWeight = 0;
			this.scale1.CanPressLight = true;
			this.scale1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scale1.LightState = SeltaTro.Controls.TrafficLight.LightState.Off;
			this.scale1.Location = new System.Drawing.Point(75, 0);
			this.scale1.Name = "scale1";
			this.scale1.ScaleName = "A";
			this.scale1.ShowNTEP = false;
			this.scale1.ShowScaleSelect = false;
			this.scale1.ShowTareButton = true;
			this.scale1.ShowTrafficLight = true;
			this.scale1.ShowUnitsSelect = false;
			this.scale1.ShowZeroButton = true;
			this.scale1.Size = new System.Drawing.Size(904, 107);
			this.scale1.TabIndex = 3;
			this.scale1.Tare = 0;
			this.scale1.TarePassword = null;
			this.scale1.UnitsFont = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
			this.scale1.UnitsLocation = new System.Drawing.Point(414, 52);
			this.scale1.UnitsSize = new System.Drawing.Size(80, 51);
			this.scale1.WeightColor = System.Drawing.Color.Black;
			this.scale1.WeightFont = new System.Drawing.Font("Tahoma", 38F, System.Drawing.FontStyle.Bold);
			this.scale1.WeightLocation = new System.Drawing.Point(72, 42);
			this.scale1.WeightSize = new System.Drawing.Size(341, 61);
			this.scale1.ZeroPassword = null;
			// 
			// scale2
			// 
			this.scale2.AutoChangeLight = true;
			this.scale2.AutoResizeWeight = false;
			this.scale2.AveragePieceWeight = 0;
			this.scale2.CanPressLight = true;
			this.scale2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scale2.LightState = SeltaTro.Controls.TrafficLight.LightState.Off;
			this.scale2.Location = new System.Drawing.Point(75, 0);
			this.scale2.Name = "scale2";
			this.scale2.ScaleName = "A";
			this.scale2.ShowNTEP = false;
			this.scale2.ShowScaleSelect = false;
			this.scale2.ShowTareButton = true;
			this.scale2.ShowTrafficLight = true;
			this.scale2.ShowUnitsSelect = false;
			this.scale2.ShowZeroButton = true;
			this.scale2.Size = new System.Drawing.Size(904, 119);
			this.scale2.TabIndex = 3;
			this.scale2.Tare = 0;
			this.scale2.TarePassword = null;
			this.scale2.UnitsFont = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
			this.scale2.UnitsLocation = new System.Drawing.Point(414, 64);
			this.scale2.UnitsSize = new System.Drawing.Size(80, 51);
			this.scale2.WeightColor = System.Drawing.Color.Black;
			this.scale2.WeightFont = new System.Drawing.Font("Tahoma", 38F, System.Drawing.FontStyle.Bold);
			this.scale2.WeightLocation = new System.Drawing.Point(72, 54);
			this.scale2.WeightSize = new System.Drawing.Size(341, 61);
			this.scale2.ZeroPassword = null;
			// 
			// scale3
			// 
			this.scale3.AutoChangeLight = true;
			this.scale3.AutoResizeWeight = false;
			this.scale3.AveragePieceWeight = 0;
			this.scale3.CanPressLight = true;
			this.scale3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scale3.LightState = SeltaTro.Controls.TrafficLight.LightState.Off;
			this.scale3.Location = new System.Drawing.Point(75, 0);
			this.scale3.Name = "scale3";
			this.scale3.ScaleName = "A";
			this.scale3.ShowNTEP = false;
			this.scale3.ShowScaleSelect = false;
			this.scale3.ShowTareButton = true;
			this.scale3.ShowTrafficLight = true;
			this.scale3.ShowUnitsSelect = false;
			this.scale3.ShowZeroButton = true;
			this.scale3.Size = new System.Drawing.Size(904, 116);
			this.scale3.TabIndex = 3;
			this.scale3.Tare = 0;
			this.scale3.TarePassword = null;
			this.scale3.UnitsFont = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
			this.scale3.UnitsLocation = new System.Drawing.Point(414, 61);
			this.scale3.UnitsSize = new System.Drawing.Size(80, 51);
			this.scale3.WeightColor = System.Drawing.Color.Black;
			this.scale3.WeightFont = new System.Drawing.Font("Tahoma", 38F, System.Drawing.FontStyle.Bold);
			this.scale3.WeightLocation = new System.Drawing.Point(72, 51);
			this.scale3.WeightSize = new System.Drawing.Size(341, 61);
			this.scale3.ZeroPassword = null;
			// 
			// scale4
			// 
			this.scale4.AutoChangeLight = true;
			this.scale4.AutoResizeWeight = false;
			this.scale4.AveragePieceWeight = 0;
			this.scale4.CanPressLight = true;
			this.scale4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scale4.LightState = SeltaTro.Controls.TrafficLight.LightState.Off;
			this.scale4.Location = new System.Drawing.Point(75, 0);
			this.scale4.Name = "scale4";
			this.scale4.ScaleName = "A";
			this.scale4.ShowNTEP = false;
			this.scale4.ShowScaleSelect = false;
			this.scale4.ShowTareButton = true;
			this.scale4.ShowTrafficLight = true;
			this.scale4.ShowUnitsSelect = false;
			this.scale4.ShowZeroButton = true;
			this.scale4.Size = new System.Drawing.Size(904, 149);
			this.scale4.TabIndex = 3;
			this.scale4.Tare = 0;
			this.scale4.TarePassword = null;
			this.scale4.UnitsFont = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
			this.scale4.UnitsLocation = new System.Drawing.Point(414, 94);
			this.scale4.UnitsSize = new System.Drawing.Size(80, 51);
			this.scale4.WeightColor = System.Drawing.Color.Black;
			this.scale4.WeightFont = new System.Drawing.Font("Tahoma", 38F, System.Drawing.FontStyle.Bold);
			this.scale4.WeightLocation = new System.Drawing.Point(72, 84);
			this.scale4.WeightSize = new System.Drawing.Size(341, 61);
			this.scale4.ZeroPassword = null;
			// 
			// ucScales
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "ucScales";
			this.Size = new System.Drawing.Size(979, 543);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        private Panel panel1;
        /// <summary>
        /// panel2 fills the area above panel1. In it, panel3 to panel5 dock to the top and panel6
        /// fills the rest, and each holds one scale with its label.
        /// </summary>
        private Panel panel2;
        private Panel panel3;
        private Panel panel6;
        private ScaleControl scale4;
        private SeltaTro.Controls.Label3D label3D4;
        private Panel panel5;
        private ScaleControl scale3;
        private SeltaTro.Controls.Label3D label3D3;
        private Panel panel4;
        private ScaleControl scale2;
        private SeltaTro.Controls.Label3D label3D2;
        private ScaleControl scale1;
        private SeltaTro.Controls.Label3D label3D1;
        private Button btnStart;
        private SeltaTro.Controls.LogoButton logoButton1;
        #endregion
    }
}
