using System.Windows.Forms;
using System.Drawing;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using Renvaren.UIElements.Controls;

namespace DorteTor.AdvUIControls.Base
{
    partial class BaseForm
    {
        private System.ComponentModel.IContainer components;
        private OverlayElementPanelControl panelControl;

        /// <summary>
        /// Disposes the components used by the form
        /// </summary>
        /// <param name="disposing">true if this form has to be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method to support the RENVAREN designer. Don't modify!
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new OverlayElementPanelControl();
            this.panelControl.SuspendElementLayout();
            this.SuspendLayout();

            // 
            // panelControl
            // 
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(640, 480);

            // 
            // BaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BaseForm";
            this.panelControl.ResumeElementLayout(false);

            this.ResumeLayout(false);

        }
    }
}
