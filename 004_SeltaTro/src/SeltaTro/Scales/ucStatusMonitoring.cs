/*
 * Admin panel with a single ON/OFF button for the "Motion" status-monitoring setting. The button
 * text holds the pending state. It is loaded from the setting when the panel is shown and toggled
 * on each click. It is written back only when the panel saves, so toggles that are never saved are
 * lost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Utility;

namespace SeltaTro.Scales
{
    public class ucStatusMonitoring : AdminPanel
    {
        /// <summary>
        /// Stored in the local settings file under section "StatusMonitor" and key "Motion"; reads
        /// as false when the entry is absent.
        /// </summary>
        public static bool Motion
        {
            get
            {
                return LocalSettings.ReadBool("StatusMonitor", "Motion", false);
            }
            set
            {
                LocalSettings.WriteBool("StatusMonitor", "Motion", value);
            }
        }

        private Label3D label3D2;
        private Button btnMotion;

        private System.ComponentModel.IContainer components = null;

        public ucStatusMonitoring()
        {
            InitializeComponent();
        }


        void ucStatusMonitoring_OnShown()
        {
            if (Motion)
                btnMotion.Text = "ON";
            else
                btnMotion.Text = "OFF";

        }

        void ucStatusMonitoring_OnSave()
        {
            // Any button text other than exactly "ON" is saved as false.
            Motion = (btnMotion.Text == "ON");
        }

        private void btnMotion_Click(object sender, EventArgs e)
        {
            if (btnMotion.Text == "ON")
                btnMotion.Text = "OFF";
            else
                btnMotion.Text = "ON";

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStatusMonitoring));
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.btnMotion = new System.Windows.Forms.Button();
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
            this.label3D2.Location = new System.Drawing.Point(3, 3);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(64, 30);
            this.label3D2.TabIndex = 26;
            this.label3D2.Text = "Motion";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnMotion
            // 
            this.btnMotion.BackColor = System.Drawing.Color.Silver;
            this.btnMotion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMotion.Location = new System.Drawing.Point(3, 39);
            this.btnMotion.Name = "btnMotion";
            this.btnMotion.Size = new System.Drawing.Size(89, 42);
            this.btnMotion.TabIndex = 25;
            this.btnMotion.Text = "OFF";
            this.btnMotion.Click += new System.EventHandler(this.btnMotion_Click);
            // 
            // ucStatusMonitoring
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Status Monitoring";
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.btnMotion);
            this.GroupName = "Scales";
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Mode = SeltaTro.AdminGroup.Both;
            this.Name = "ucStatusMonitoring";
            this.Size = new System.Drawing.Size(423, 316);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ucStatusMonitoring_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ucStatusMonitoring_OnSave);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
