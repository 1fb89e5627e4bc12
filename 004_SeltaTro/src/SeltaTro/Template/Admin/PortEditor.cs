/*
 * Popup panel that edits one port's settings stored in a DataRow. When the panel is shown, the
 * row's Host, Mode, Port, Baud, DataBits, Parity and Ignore columns are copied into the
 * PortSettings control. On save, the control's values are written back into the same columns.
 * Selected must be set before the panel is shown or saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Admin;
using SeltaTro.Forms;

namespace SeltaTro.Template.Admin
{
    public class PortEditor : PopupPanel
    {
        private PortSettings portSettings1;

     
        private DataRow _Selected;

        public DataRow Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public PortEditor()
        {
            InitializeComponent();
        }

        void PortEditor_OnShown()
        {
            // With no row selected, the control keeps its designer defaults: empty host and zeros.
            if (Selected != null)
            {
                portSettings1.Host = Selected["Host"].ToString();
                // Convert.ToInt32 throws on DBNull, so these five columns must hold values for the
                // panel to open. Only Ignore, below, tolerates a null by treating it as false.
                portSettings1.Mode = Convert.ToInt32(Selected["Mode"]); 
                portSettings1.Port = Convert.ToInt32(Selected["Port"]);
                portSettings1.Baud = Convert.ToInt32(Selected["Baud"]);
                portSettings1.DataBits = Convert.ToInt32(Selected["DataBits"]);
                portSettings1.Parity = Convert.ToInt32(Selected["Parity"]);

                if (Selected["Ignore"] == DBNull.Value)
                    portSettings1.Ignore = false;
                else
                    portSettings1.Ignore = Convert.ToBoolean(Selected["Ignore"]);
            }
        }

       
        void PortEditor_OnSave()
        {
            // Any failure, including a null Selected or a value the column type rejects, goes to
            // the error dialog instead of the caller. Columns assigned before the failure keep
            // their new values.
            try
            {
                Selected["Host"] = portSettings1.Host;
                Selected["Mode"] = portSettings1.Mode;
                Selected["Port"] = portSettings1.Port;
                Selected["Baud"] = portSettings1.Baud;
                Selected["DataBits"] = portSettings1.DataBits;
                Selected["Parity"] = portSettings1.Parity;
                Selected["Ignore"] = portSettings1.Ignore;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.portSettings1 = new SeltaTro.Admin.PortSettings();
            this.SuspendLayout();
            // 
            // portSettings1
            // 
            this.portSettings1.BackColor = System.Drawing.Color.Gainsboro;
            this.portSettings1.Baud = 0;
            this.portSettings1.DataBits = 0;
            this.portSettings1.Dock = System.Windows.Forms.DockStyle.Top;
            this.portSettings1.Host = "";
            this.portSettings1.Location = new System.Drawing.Point(0, 0);
            this.portSettings1.Mode = 0;
            this.portSettings1.Name = "portSettings1";
            this.portSettings1.Parity = 0;
            this.portSettings1.Port = 0;
            this.portSettings1.Size = new System.Drawing.Size(398, 172);
            this.portSettings1.TabIndex = 0;
            // 
            // PortEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.portSettings1);
            this.Name = "PortEditor";
            this.Size = new System.Drawing.Size(398, 172);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PortEditor_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PortEditor_OnSave);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
