/*
 * Asks for one number on a full-screen modal form. The text box starts with the current value, and
 * a KeyPress filter limits which keys are accepted. The OK button's Click handler copies the
 * trimmed text into result before the form closes. Cancel and Escape leave result as the empty
 * string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
    /// <summary>
    /// Number entry dialog: shows the current value under a title and returns the edited text in
    /// result when closed with OK. Only digits are typed, and a decimal point when decimals is set.
    /// </summary>
    public class ScaleNum : Form
    {
        public string result = "";
        /// <summary>
        /// Set once from the constructor argument and read by the key filter to decide whether a
        /// decimal point may be typed.
        /// </summary>
        private readonly bool decimals;
        private TextBox value;

        public ScaleNum(string current, string title, bool decimals)
        {
            this.decimals = decimals;
            Label label_title = new Label { Text = title, Location = new Point(5, 5), Size = new Size(544, 40), BackColor = Color.White, ForeColor = Color.MidnightBlue, Font = new Font("Roboto", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            value = new TextBox { Text = current, Location = new Point(180, 80), Size = new Size(200, 30), Font = new Font("Roboto", 16F) };
            value.KeyPress += value_KeyPress;
            Button ok = new Button { Text = "OK", Location = new Point(180, 140), Size = new Size(95, 40), BackColor = Color.SteelBlue, ForeColor = Color.White, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "CANCEL", Location = new Point(285, 140), Size = new Size(95, 40), BackColor = Color.SteelBlue, ForeColor = Color.White, DialogResult = DialogResult.Cancel };
            // Button.OnClick sets the form's DialogResult before it raises Click, and the modal
            // form closes only after the handler returns, so result is filled in time. Enter
            // reaches this same handler through AcceptButton.
            ok.Click += (s, e) => result = value.Text.Trim();
            Controls.AddRange(new Control[] { value, ok, cancel, label_title });
            AcceptButton = ok;
            CancelButton = cancel;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(640, 480);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = title;
        }

        private void value_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key. Control keys such as Backspace always pass.
            // With decimals set, '.' passes only when the text has none yet: typing '.' after "12"
            // gives "12.", but typing it into "12.5" is dropped.
            e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (decimals && e.KeyChar == '.' && !value.Text.Contains(".")));
        }
    }
}
