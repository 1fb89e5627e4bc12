using SeltaTro.Scales;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template;
using SeltaTro.Template.Admin;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Template.Application;

namespace SeltaTro.Scales
{
    public partial class ucTrafficLight : PopupPanel
    {
        private Label3D label3D2;
        private Button btnMode;
        private Label3D lblOut1;
        private Button btnOut1;
        private Label3D lblOut2;
        private Button btnOut2;
        private Label3D label3D1;
        private Button btnOnScreen;
        private Label3D label3D3;
        private Button btnAllowToggle;
        private Label3D label3D4;
        private Button btnContact;
        private Label3D label3D5;
        private Button btnScale;
        private Label3D label3D6;
        private Button btnThreshold;
        private Label3D label3D7;
        private Button btnRed;
        private Label3D label3D8;
        private Button btnGreen;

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
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.btnMode = new System.Windows.Forms.Button();
            this.lblOut1 = new SeltaTro.Controls.Label3D();
            this.btnOut1 = new System.Windows.Forms.Button();
            this.lblOut2 = new SeltaTro.Controls.Label3D();
            this.btnOut2 = new System.Windows.Forms.Button();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnOnScreen = new System.Windows.Forms.Button();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.btnAllowToggle = new System.Windows.Forms.Button();
            this.label3D4 = new SeltaTro.Controls.Label3D();
            this.btnContact = new System.Windows.Forms.Button();
            this.label3D5 = new SeltaTro.Controls.Label3D();
            this.btnScale = new System.Windows.Forms.Button();
            this.label3D6 = new SeltaTro.Controls.Label3D();
            this.btnThreshold = new System.Windows.Forms.Button();
            this.label3D7 = new SeltaTro.Controls.Label3D();
            this.btnRed = new System.Windows.Forms.Button();
            this.label3D8 = new SeltaTro.Controls.Label3D();
            this.btnGreen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(3, 7);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(64, 30);
            this.label3D2.TabIndex = 24;
            this.label3D2.Text = "Mode";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnMode
            // 
            this.btnMode.BackColor = System.Drawing.Color.Silver;
            this.btnMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMode.Location = new System.Drawing.Point(3, 43);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(114, 42);
            this.btnMode.TabIndex = 23;
            this.btnMode.Text = "SINGLE";
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // lblOut1
            // 
            this.lblOut1.BackColor = System.Drawing.Color.Transparent;
            this.lblOut1.BorderColor = System.Drawing.Color.Black;
            this.lblOut1.BorderWidth = 0;
            this.lblOut1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOut1.ForeColor = System.Drawing.Color.Black;
            this.lblOut1.HighlightColor = System.Drawing.Color.White;
            this.lblOut1.Location = new System.Drawing.Point(123, 7);
            this.lblOut1.Name = "lblOut1";
            this.lblOut1.Offset = 2;
            this.lblOut1.Rotation = 0;
            this.lblOut1.ShadowColor = System.Drawing.Color.DarkGray;
            this.lblOut1.Size = new System.Drawing.Size(130, 30);
            this.lblOut1.TabIndex = 26;
            this.lblOut1.Text = "Output";
            this.lblOut1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOut1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnOut1
            // 
            this.btnOut1.BackColor = System.Drawing.Color.Silver;
            this.btnOut1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnOut1.Location = new System.Drawing.Point(123, 43);
            this.btnOut1.Name = "btnOut1";
            this.btnOut1.Size = new System.Drawing.Size(130, 42);
            this.btnOut1.TabIndex = 25;
            this.btnOut1.Text = "OFF";
            this.btnOut1.Click += new System.EventHandler(this.btnOut1_Click);
            // 
            // lblOut2
            // 
            this.lblOut2.BackColor = System.Drawing.Color.Transparent;
            this.lblOut2.BorderColor = System.Drawing.Color.Black;
            this.lblOut2.BorderWidth = 0;
            this.lblOut2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOut2.ForeColor = System.Drawing.Color.Black;
            this.lblOut2.HighlightColor = System.Drawing.Color.White;
            this.lblOut2.Location = new System.Drawing.Point(259, 7);
            this.lblOut2.Name = "lblOut2";
            this.lblOut2.Offset = 2;
            this.lblOut2.Rotation = 0;
            this.lblOut2.ShadowColor = System.Drawing.Color.DarkGray;
            this.lblOut2.Size = new System.Drawing.Size(130, 30);
            this.lblOut2.TabIndex = 28;
            this.lblOut2.Text = "Green Output";
            this.lblOut2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOut2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnOut2
            // 
            this.btnOut2.BackColor = System.Drawing.Color.Silver;
            this.btnOut2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnOut2.Location = new System.Drawing.Point(259, 43);
            this.btnOut2.Name = "btnOut2";
            this.btnOut2.Size = new System.Drawing.Size(130, 42);
            this.btnOut2.TabIndex = 27;
            this.btnOut2.Text = "OFF";
            this.btnOut2.Click += new System.EventHandler(this.btnOut2_Click);
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 91);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(114, 30);
            this.label3D1.TabIndex = 30;
            this.label3D1.Text = "On Screen";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnOnScreen
            // 
            this.btnOnScreen.BackColor = System.Drawing.Color.Silver;
            this.btnOnScreen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnOnScreen.Location = new System.Drawing.Point(3, 127);
            this.btnOnScreen.Name = "btnOnScreen";
            this.btnOnScreen.Size = new System.Drawing.Size(114, 42);
            this.btnOnScreen.TabIndex = 29;
            this.btnOnScreen.Text = "NO";
            this.btnOnScreen.Click += new System.EventHandler(this.btnOnScreen_Click);
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(123, 91);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(114, 30);
            this.label3D3.TabIndex = 32;
            this.label3D3.Text = "Allow Toggle";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnAllowToggle
            // 
            this.btnAllowToggle.BackColor = System.Drawing.Color.Silver;
            this.btnAllowToggle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAllowToggle.Location = new System.Drawing.Point(123, 127);
            this.btnAllowToggle.Name = "btnAllowToggle";
            this.btnAllowToggle.Size = new System.Drawing.Size(114, 42);
            this.btnAllowToggle.TabIndex = 31;
            this.btnAllowToggle.Text = "NO";
            this.btnAllowToggle.Click += new System.EventHandler(this.btnAllowToggle_Click);
            // 
            // label3D4
            // 
            this.label3D4.BackColor = System.Drawing.Color.Transparent;
            this.label3D4.BorderColor = System.Drawing.Color.Black;
            this.label3D4.BorderWidth = 0;
            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D4.ForeColor = System.Drawing.Color.Black;
            this.label3D4.HighlightColor = System.Drawing.Color.White;
            this.label3D4.Location = new System.Drawing.Point(243, 91);
            this.label3D4.Name = "label3D4";
            this.label3D4.Offset = 2;
            this.label3D4.Rotation = 0;
            this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D4.Size = new System.Drawing.Size(114, 30);
            this.label3D4.TabIndex = 34;
            this.label3D4.Text = "Normally";
            this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnContact
            // 
            this.btnContact.BackColor = System.Drawing.Color.Silver;
            this.btnContact.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnContact.Location = new System.Drawing.Point(243, 127);
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(114, 42);
            this.btnContact.TabIndex = 33;
            this.btnContact.Text = "CLOSED";
            this.btnContact.Click += new System.EventHandler(this.btnContact_Click);
            // 
            // label3D5
            // 
            this.label3D5.BackColor = System.Drawing.Color.Transparent;
            this.label3D5.BorderColor = System.Drawing.Color.Black;
            this.label3D5.BorderWidth = 0;
            this.label3D5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D5.ForeColor = System.Drawing.Color.Black;
            this.label3D5.HighlightColor = System.Drawing.Color.White;
            this.label3D5.Location = new System.Drawing.Point(3, 175);
            this.label3D5.Name = "label3D5";
            this.label3D5.Offset = 2;
            this.label3D5.Rotation = 0;
            this.label3D5.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D5.Size = new System.Drawing.Size(114, 30);
            this.label3D5.TabIndex = 36;
            this.label3D5.Text = "Scale";
            this.label3D5.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D5.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnScale
            // 
            this.btnScale.BackColor = System.Drawing.Color.Silver;
            this.btnScale.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnScale.Location = new System.Drawing.Point(3, 211);
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(114, 42);
            this.btnScale.TabIndex = 35;
            this.btnScale.TextChanged += new System.EventHandler(this.btnScale_TextChanged);
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // label3D6
            // 
            this.label3D6.BackColor = System.Drawing.Color.Transparent;
            this.label3D6.BorderColor = System.Drawing.Color.Black;
            this.label3D6.BorderWidth = 0;
            this.label3D6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D6.ForeColor = System.Drawing.Color.Black;
            this.label3D6.HighlightColor = System.Drawing.Color.White;
            this.label3D6.Location = new System.Drawing.Point(123, 175);
            this.label3D6.Name = "label3D6";
            this.label3D6.Offset = 2;
            this.label3D6.Rotation = 0;
            this.label3D6.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D6.Size = new System.Drawing.Size(114, 30);
            this.label3D6.TabIndex = 38;
            this.label3D6.Text = "Threshold";
            this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnThreshold
            // 
            this.btnThreshold.BackColor = System.Drawing.Color.Silver;
            this.btnThreshold.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnThreshold.Location = new System.Drawing.Point(123, 211);
            this.btnThreshold.Name = "btnThreshold";
            this.btnThreshold.Size = new System.Drawing.Size(114, 42);
            this.btnThreshold.TabIndex = 37;
            this.btnThreshold.Text = "1000";
            this.btnThreshold.Click += new System.EventHandler(this.btnThreshold_Click);
            // 
            // label3D7
            // 
            this.label3D7.BackColor = System.Drawing.Color.Transparent;
            this.label3D7.BorderColor = System.Drawing.Color.Black;
            this.label3D7.BorderWidth = 0;
            this.label3D7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D7.ForeColor = System.Drawing.Color.Black;
            this.label3D7.HighlightColor = System.Drawing.Color.White;
            this.label3D7.Location = new System.Drawing.Point(243, 175);
            this.label3D7.Name = "label3D7";
            this.label3D7.Offset = 2;
            this.label3D7.Rotation = 0;
            this.label3D7.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D7.Size = new System.Drawing.Size(70, 30);
            this.label3D7.TabIndex = 40;
            this.label3D7.Text = "Red";
            this.label3D7.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D7.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnRed
            // 
            this.btnRed.BackColor = System.Drawing.Color.Silver;
            this.btnRed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnRed.Location = new System.Drawing.Point(243, 211);
            this.btnRed.Name = "btnRed";
            this.btnRed.Size = new System.Drawing.Size(70, 42);
            this.btnRed.TabIndex = 39;
            this.btnRed.Text = "r";
            this.btnRed.Click += new System.EventHandler(this.btnRed_Click);
            // 
            // label3D8
            // 
            this.label3D8.BackColor = System.Drawing.Color.Transparent;
            this.label3D8.BorderColor = System.Drawing.Color.Black;
            this.label3D8.BorderWidth = 0;
            this.label3D8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D8.ForeColor = System.Drawing.Color.Black;
            this.label3D8.HighlightColor = System.Drawing.Color.White;
            this.label3D8.Location = new System.Drawing.Point(319, 175);
            this.label3D8.Name = "label3D8";
            this.label3D8.Offset = 2;
            this.label3D8.Rotation = 0;
            this.label3D8.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D8.Size = new System.Drawing.Size(70, 30);
            this.label3D8.TabIndex = 42;
            this.label3D8.Text = "Green";
            this.label3D8.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D8.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnGreen
            // 
            this.btnGreen.BackColor = System.Drawing.Color.Silver;
            this.btnGreen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnGreen.Location = new System.Drawing.Point(319, 211);
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.Size = new System.Drawing.Size(70, 42);
            this.btnGreen.TabIndex = 41;
            this.btnGreen.Text = "g";
            this.btnGreen.Click += new System.EventHandler(this.btnGreen_Click);
            // 
            // ucTrafficLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Traffic Light";
            this.Controls.Add(this.label3D8);
            this.Controls.Add(this.btnGreen);
            this.Controls.Add(this.label3D7);
            this.Controls.Add(this.btnRed);
            this.Controls.Add(this.label3D6);
            this.Controls.Add(this.btnThreshold);
            this.Controls.Add(this.label3D5);
            this.Controls.Add(this.btnScale);
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.btnContact);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.btnAllowToggle);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnOnScreen);
            this.Controls.Add(this.lblOut2);
            this.Controls.Add(this.btnOut2);
            this.Controls.Add(this.lblOut1);
            this.Controls.Add(this.btnOut1);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.btnMode);
            this.Name = "ucTrafficLight";
            this.Size = new System.Drawing.Size(509, 398);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ucTrafficLight_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ucTrafficLight_OnSave);
            this.ResumeLayout(false);
        }

        public static bool AllowToggle
        {
            get { return LocalSettings.ReadBool("TrafficLight", "AllowToggle", false); }
            set { LocalSettings.WriteBool("TrafficLight", "AllowToggle", value); }
        }

        public static bool DefaultState
        {
            get { return LocalSettings.ReadBool("TrafficLight", "DefaultState", false); }
            set { LocalSettings.WriteBool("TrafficLight", "DefaultState", value); }
        }

        public static bool IsSinglePoint
        {
            get { return LocalSettings.ReadBool("TrafficLight", "SinglePoint", true); }
            set { LocalSettings.WriteBool("TrafficLight", "SinglePoint", value); }
        }

        public static int Mode
        {
            get { return LocalSettings.ReadInt("TrafficLight", "Mode", 0); }
            set { LocalSettings.WriteInt("TrafficLight", "Mode", value); }
        }

        public static bool OnScreen
        {
            get { return LocalSettings.ReadBool("TrafficLight", "OnScreen", false); }
            set { LocalSettings.WriteBool("TrafficLight", "OnScreen", value); }
        }

        public static int Output1
        {
            get { return LocalSettings.ReadInt("TrafficLight", "Output1", 0); }
            set { LocalSettings.WriteInt("TrafficLight", "Output1", value); }
        }

        public static int Output2
        {
            get { return LocalSettings.ReadInt("TrafficLight", "Output2", 0); }
            set { LocalSettings.WriteInt("TrafficLight", "Output2", value); }
        }

        public static Guid Port
        {
            get { return new Guid(LocalSettings.ReadString("TrafficLight", "Port", Guid.Empty.ToString())); }
            set { LocalSettings.WriteString("TrafficLight", "Port", value.ToString()); }
        }

        public static int PortNumber
        {
            get { return LocalSettings.ReadInt("TrafficLight", "PortNumber", 0); }
            set { LocalSettings.WriteInt("TrafficLight", "PortNumber", value); }
        }

        public static string ScaleName
        {
            get { return LocalSettings.ReadString("TrafficLight", "Scale", "A"); }
            set { LocalSettings.WriteString("TrafficLight", "Scale", value); }
        }

        public static double Threshold
        {
            get { return LocalSettings.ReadDouble("TrafficLight", "Threshold", 1000); }
            set { LocalSettings.WriteDouble("TrafficLight", "Threshold", value); }
        }

        public static string GreenLight
        {
            get { return LocalSettings.ReadString(ScaleName, "GREEN", "g"); }
            set { LocalSettings.WriteString(ScaleName, "GREEN", value); }
        }

        public static string RedLight
        {
            get { return LocalSettings.ReadString(ScaleName, "RED", "r"); }
            set { LocalSettings.WriteString(ScaleName, "RED", value); }
        }
    }
}
