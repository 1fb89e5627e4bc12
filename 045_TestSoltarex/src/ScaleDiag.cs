/*
 * Shows a live full-screen readout of one scale board. A 500 ms timer calls RefreshWeights, which
 * gets gross, net and status from option_scale.Instance in one call and reads the conversion
 * factor only when that call succeeds. When the call fails, every field shows dashes. The first
 * reading is taken before the timer starts, and closing the form disposes the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
    /// <summary>
    /// Scale test: twice a second reads the gross and net weight, the status word and the
    /// conversion factor of the selected scale board; "- - -" when the board does not answer.
    /// </summary>
    public class ScaleDiag : Form
    {
        private Label values;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and RefreshWeights can set
        /// the label text directly.
        /// </summary>
        private Timer timer = new Timer();

        public ScaleDiag()
        {
            Label label_title = new Label { Text = "SCALE TEST", Location = new Point(5, 5), Size = new Size(544, 40), BackColor = Color.White, ForeColor = Color.MidnightBlue, Font = new Font("Roboto", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            values = new Label { Location = new Point(20, 60), Size = new Size(520, 200), Font = new Font("Roboto", 16F, FontStyle.Bold), ForeColor = Color.MidnightBlue };
            Button buttonExit = new Button { Text = "BACK", Location = new Point(555, 5), Size = new Size(80, 465), BackColor = Color.SteelBlue, ForeColor = Color.White, Font = new Font("Roboto", 12F, FontStyle.Bold) };
            buttonExit.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { values, buttonExit, label_title });
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(640, 480);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "ScaleDiag";
            timer.Interval = 500;
            timer.Tick += (s, e) => RefreshWeights();
            // Disposing the timer stops it, so no later tick writes to the label of a closed form.
            FormClosed += (s, e) => timer.Dispose();
            // Fills the label right away instead of leaving it blank until the first tick, 500 ms
            // later.
            RefreshWeights();
            timer.Start();
        }

        private void RefreshWeights()
        {
            float gross = 0, net = 0;
            long status = 0;
            // X6 pads the status to at least six hex digits, so a status of 0x1A3 shows as 0001A3.
            if (option_scale.Instance.leggi_pesi_status(ref gross, ref net, ref status))
                values.Text = string.Format("GROSS: {0}\r\nNET: {1}\r\nSTATUS: {2:X6}\r\nCONVERSION: {3}", gross, net, status, option_scale.Instance.leggi_conversione());
            else
                values.Text = "GROSS: - - -\r\nNET: - - -\r\nSTATUS: - - -\r\nCONVERSION: - - -";
        }
    }
}
