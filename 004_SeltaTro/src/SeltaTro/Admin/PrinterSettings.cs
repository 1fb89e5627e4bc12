/*
 * Edits the printer model and its connection settings in an admin panel and keeps them in the
 * "Printer" section of LocalSettings. When the panel is shown, the driver names are fetched and
 * the stored model and port values are loaded into the button and the PortSettings control. On
 * save, the same keys are written back, so the two handlers must stay in step key for key. The
 * model button opens a gallery over the fetched names, so it relies on the show handler having run
 * first.
 */
using System;
using SeltaTro.Controls;
using System.Windows.Forms;
using System.Data;
using SeltaTro.Utility;

namespace SeltaTro.Admin
{
    public class PrinterSettings : AdminPanel
    {
        private Label3D label3D1;
        private Button btnModel;
        private PortSettings portSettings1;
        /// <summary>
        /// Filled by the show handler; the index returned by PickIt is used directly into this
        /// array, so both must keep the same order.
        /// </summary>
        private string[] Models;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the show, save and model-button handlers. The zero and empty values given to
        /// portSettings1 here are replaced by stored values each time the panel is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnModel = new System.Windows.Forms.Button();
            this.portSettings1 = new SeltaTro.Admin.PortSettings();
            this.SuspendLayout();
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
            this.label3D1.Size = new System.Drawing.Size(67, 30);
            this.label3D1.TabIndex = 20;
            this.label3D1.Text = "Model";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnModel
            // 
            this.btnModel.BackColor = System.Drawing.Color.Silver;
            this.btnModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnModel.Location = new System.Drawing.Point(3, 39);
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new System.Drawing.Size(183, 42);
            this.btnModel.TabIndex = 19;
            this.btnModel.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // portSettings1
            // 
            this.portSettings1.BackColor = System.Drawing.Color.Gainsboro;
            this.portSettings1.Baud = 0;
            this.portSettings1.DataBits = 0;
            this.portSettings1.Host = "";
            this.portSettings1.Location = new System.Drawing.Point(0, 87);
            this.portSettings1.Mode = 0;
            this.portSettings1.Name = "portSettings1";
            this.portSettings1.Parity = 0;
            this.portSettings1.Port = 0;
            this.portSettings1.Size = new System.Drawing.Size(394, 175);
            this.portSettings1.TabIndex = 21;
            // 
            // PrinterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.portSettings1);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnModel);
            this.Name = "PrinterSettings";
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PrinterSettings_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PrinterSettings_OnSave);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Never assigned in this class, so Dispose finds it null and only calls the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PrinterSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a two-column table pairing each option with its zero-based position and returns
        /// the Value of the chosen row as an int. For example, {"A","B","C"} gives rows (A,0),
        /// (B,1) and (C,2). The table is disposed once the dialog returns.
        /// </summary>
        private int PickIt(string Caption, string[] Options)
        {
            using (DataTable t = new DataTable("Options"))
            {
                t.Columns.Add("Caption", typeof(string));
                t.Columns.Add("Value", typeof(int));

                int i = 0;

                foreach (string s in Options)
                    t.Rows.Add(new object[] { s, i++ });

                return ((int)Template.Forms.frmDialog.Instance.ShowGallery(t, Caption, "Caption", "Value"));
            }
        }

        private void PrinterSettings_OnShown()
        {
            try
            {
                Models = Serial.Printer.GetDriverNames();

                btnModel.Text = LocalSettings.ReadString("Printer", "Model", "VKP80II");

                portSettings1.Mode = LocalSettings.ReadInt("Printer", "Mode", 0);
                portSettings1.Port = LocalSettings.ReadInt("Printer", "Port", 2);
                portSettings1.Baud = LocalSettings.ReadInt("Printer", "Baud", 8);
                portSettings1.Parity = LocalSettings.ReadInt("Printer", "Parity", 0);
                // DataBits is kept under the key "Bits", and the save handler uses that same key.
                portSettings1.DataBits = LocalSettings.ReadInt("Printer", "Bits", 0);
                portSettings1.Host = LocalSettings.ReadString("Printer", "Host", string.Empty);
            }
            catch (Exception ex)
            {
                Forms.ErrorDialog.ShowException(ex);
            }
        }

        private void PrinterSettings_OnSave()
        {
            try
            {
                LocalSettings.WriteString("Printer", "Model", btnModel.Text);

                LocalSettings.WriteInt("Printer", "Mode", portSettings1.Mode);
                LocalSettings.WriteInt("Printer", "Port", portSettings1.Port);
                LocalSettings.WriteInt("Printer", "Baud", portSettings1.Baud);
                LocalSettings.WriteInt("Printer", "Parity", portSettings1.Parity);
                LocalSettings.WriteInt("Printer", "Bits", portSettings1.DataBits);
                LocalSettings.WriteString("Printer", "Host", portSettings1.Host);
            }
            catch (Exception ex)
            {
                Forms.ErrorDialog.ShowException(ex);
            }
        }

        private void btnModel_Click(object sender, EventArgs e)
        {
            int selected = PickIt("Printer Model", Models);
            // The index maps back to a name only because PickIt numbered its rows in the same
            // order as Models.
            btnModel.Text = Models[selected];
        }
    }
}
