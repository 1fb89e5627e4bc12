/*
 * Lets an admin pick a card reader model from a fixed list and edit its port settings, keeping
 * both under the "CardReader" section of LocalSettings. When the panel raises OnShown, the stored
 * values, or defaults if keys are absent, are loaded into the model button and the PortSettings
 * control. When it raises OnSave, the same keys are written back from those controls. The chosen
 * model is held only as the button's text, so whatever the button shows is what gets saved.
 */
namespace SeltaTro.Admin
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using SeltaTro.Controls;
    using SeltaTro.Forms;
    using SeltaTro.Template.Forms;
    using SeltaTro.Utility;

    public class CardReaderSettings : AdminPanel
    {
        /// <summary>
        /// Order matters here, because PickIt returns a position in this array and btnModel_Click
        /// indexes the array with that position to get the name back.
        /// </summary>
        private string[] Models = new string[] { "ZENDALIA", "HID", "TRES 900S", "Deister", "Simple", "Patriot" };

        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Button btnModel;
        private PortSettings portSettings1;
        private System.ComponentModel.IContainer components = null;
        
        public CardReaderSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a two-column table in which each option's Value is its zero-based position, so
        /// the third option gets 2. The Value that the gallery returns is therefore directly an
        /// index into Options. The table is disposed once the dialog returns.
        /// </summary>
        private int PickIt(string Caption, string[] Options)
        {
            using (DataTable table = new DataTable("Options"))
            {
                table.Columns.Add("Caption", typeof(string));
                table.Columns.Add("Value", typeof(int));
                int ix = 0;

                foreach (string option in Options)
                {
                    Trace.WriteLine(string.Format("Option: {0} ({1})", option, ix));
                    table.Rows.Add(option, ix++);
                }

                return (int)frmDialog.Instance.ShowGallery(
                       table, Caption, "Caption", "Value");
            }
        }

        /// <summary>
        /// Each read supplies its own default, so Port falls back to 2 and Host to an empty string
        /// when nothing is stored. Any exception is shown in a dialog instead of leaving the event
        /// handler.
        /// </summary>
        private void PrinterSettings_OnShown()
        {
            try
            {
                this.btnModel.Text = LocalSettings.ReadString("CardReader", "Model", "ZENDALIA"); 
                this.portSettings1.Mode = LocalSettings.ReadInt("CardReader", "Mode", 0);
                this.portSettings1.Port = LocalSettings.ReadInt("CardReader", "Port", 2);
                this.portSettings1.Baud = LocalSettings.ReadInt("CardReader", "Baud", 8);
                this.portSettings1.Parity = LocalSettings.ReadInt("CardReader", "Parity", 0);
                this.portSettings1.DataBits = LocalSettings.ReadInt("CardReader", "Bits", 0);
                this.portSettings1.Host = LocalSettings.ReadString("CardReader", "Host", string.Empty);
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }
        
        /// <summary>
        /// Writes exactly the keys the load reads, including "Bits" for DataBits, so renaming a key
        /// on one side alone breaks the round trip.
        /// </summary>
        private void PrinterSettings_OnSave()
        {
            try
            {
                LocalSettings.WriteString("CardReader", "Model", this.btnModel.Text);
                LocalSettings.WriteInt("CardReader", "Mode", this.portSettings1.Mode);
                LocalSettings.WriteInt("CardReader", "Port", this.portSettings1.Port);
                LocalSettings.WriteInt("CardReader", "Baud", this.portSettings1.Baud);
                LocalSettings.WriteInt("CardReader", "Parity", this.portSettings1.Parity);
                LocalSettings.WriteInt("CardReader", "Bits", this.portSettings1.DataBits);
                LocalSettings.WriteString("CardReader", "Host", this.portSettings1.Host);

            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void btnModel_Click(object sender, EventArgs e)
        {
            // The returned gallery Value is used directly as the array index, which works because
            // PickIt numbered the rows in array order.
            int index = this.PickIt("Card Reader Model", this.Models);
            this.btnModel.Text = this.Models[index];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the panel's OnShown and OnSave events to the load and save
        /// handlers; nothing is loaded or saved without that wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnModel = new System.Windows.Forms.Button();
            this.portSettings1 = new PortSettings();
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
            this.label3D1.TextPosition = TextAlignment.CenterLeft;
            this.label3D1.TextStyle = TextStyle.Flat;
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
            // CardReaderSettings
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
    }        
}
