/*
 * Modal error box with a dark title band, a message area, and a single OK button that closes it
 * with DialogResult.OK. ShowError traces the message and shows it in a new dialog, which is
 * disposed once closed. ShowException traces the full exception text but shows only its message.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace SeltaTro.Forms
{
    /// <summary>Shows an error message with an OK button and waits for it.</summary>
    public class ErrorDialog : BaseDialog
    {
        readonly Label3D label = new Label3D();
        readonly ButtonBar buttonBar = new ButtonBar();

        public ErrorDialog()
        {
            HeaderControl header = new HeaderControl { Dock = DockStyle.Top, Height = 65, Text = "ERROR", BackColor = Color.FromArgb(48, 48, 48), ForeColor = Color.White, Font = new Font("Arial", 26F, FontStyle.Bold), TextStyle = TextStyle.Flat };
            label.Dock = DockStyle.Fill;
            label.Font = new Font("Arial", 14F, FontStyle.Bold);
            label.BackColor = Color.Gainsboro;
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Height = 65;
            buttonBar.BackColor = Color.FromArgb(48, 48, 48);
            buttonBar.ForeColor = Color.White;
            buttonBar.ButtonsPerPage = 1;
            buttonBar.AddItem("OK");
            buttonBar.ButtonClick += delegate { DialogResult = DialogResult.OK; };
            // The fill label is added first and the header last. WinForms docks in reverse
            // z-order, so the header and button bar take their edges and the label fills the rest.
            Controls.Add(label);
            Controls.Add(buttonBar);
            Controls.Add(header);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 300);
            Text = "Error";
        }

        public static void ShowError(string Message)
        {
            Trace.WriteLine("Error: " + Message);
            using (ErrorDialog dialog = new ErrorDialog())
            {
                dialog.label.Text = Message;
                // Blocks until OK is pressed or the dialog is otherwise closed.
                dialog.ShowDialog();
            }
        }

        public static void ShowException(Exception ex)
        {
            Trace.WriteLine(ex.ToString());
            ShowError(ex.Message);
        }
    }
}
