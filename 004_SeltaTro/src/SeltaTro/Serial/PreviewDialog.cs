/*
 * Shows a full-screen preview of a printer ticket and returns OK when Print is clicked or Cancel
 * when Close is clicked. ShowPreview fills the TicketPreview control with the printer, copy count,
 * format, variables and the image the printer renders for them, then shows it modally. The static
 * field tracks the open instance so that ClosePreview can dispose it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SeltaTro.Serial
{
    public class PreviewDialog : Form
    {
        #region Private Members
        private System.ComponentModel.IContainer components = null;
        private TicketPreview ticketPreview1;
        /// <summary>
        /// Holds the dialog created by the latest ShowPreview call, and is null when none is open.
        /// </summary>
        private static PreviewDialog dialog = null;
        #endregion

        #region Constructors
        public PreviewDialog()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Setting DialogResult ends ShowDialog in ShowPreview, which then returns Cancel.
        /// </summary>
        private void ticketPreview1_OnCloseClicked(object sender)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Public Methods
        public static void ClosePreview()
        {
            // The null check makes repeated calls harmless: after the first call disposes the
            // dialog and clears the field, later calls do nothing.
            if (dialog != null)
            {
                dialog.Dispose();
                dialog = null;
            }
        }
        /// <summary>
        /// For example, with Copies 2, the control receives 2 and an image from
        /// printer.GetPreviewImage built from Format and Variables; clicking Print returns OK, and
        /// the caller decides what to do next.
        /// </summary>
        public static DialogResult ShowPreview(Printer printer, int Copies, string Format, Dictionary<string, object> Variables)
        {
            dialog = new PreviewDialog();
            try
            {
                dialog.ticketPreview1.Printer = printer;
                dialog.ticketPreview1.Copies = Copies;
                dialog.ticketPreview1.Format = Format;
                dialog.ticketPreview1.Variables = Variables;
                dialog.ticketPreview1.Image = printer.GetPreviewImage(Format, Variables);
                return dialog.ShowDialog();
            }
            finally
            {
                // Runs even if GetPreviewImage throws, so a failed preview never leaves the static
                // field holding a live form.
                PreviewDialog.ClosePreview();
            }
        }
        #endregion

        #region Event Handlers
        private void ticketPreview1_OnPrintClicked(object sender)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Overridden Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Visual Studio Generated Code

        private void InitializeComponent()
        {
            this.ticketPreview1 = new TicketPreview();
            this.SuspendLayout();
            // 
            // ticketPreview1
            // 
            this.ticketPreview1.Copies = 0;
            this.ticketPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ticketPreview1.Format = null;
            this.ticketPreview1.Image = null;
            this.ticketPreview1.Location = new System.Drawing.Point(0, 0);
            this.ticketPreview1.Name = "ticketPreview1";
            this.ticketPreview1.Printer = null;
            this.ticketPreview1.Size = new System.Drawing.Size(638, 455);
            this.ticketPreview1.TabIndex = 0;
            this.ticketPreview1.OnPrintClicked += new TicketPreview.PreviewButtonClicked(this.ticketPreview1_OnPrintClicked);
            this.ticketPreview1.OnCloseClicked += new TicketPreview.PreviewButtonClicked(this.ticketPreview1_OnCloseClicked);
            this.ticketPreview1.Variables = null;
            // 
            // PreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.ticketPreview1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PreviewDialog";
            this.Text = "Ticket Preview";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
