using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
    /// <summary>
    /// I/O option card test: asks the I/O card of each slot (bus address 0x22 for slot 1, 0x23
    /// for slot 2, as the slot scan finds them) for its state with command 0x80 and shows the
    /// three bytes it answers, the last being the card signature.
    /// </summary>
    public class test_406851 : Form
    {
        private Label state = new Label();

        public test_406851()
        {
            Label label_title = new Label { Text = "I/O Optional (406851)", Location = new Point(5, 5), Size = new Size(544, 40), BackColor = Color.White, ForeColor = Color.MidnightBlue, Font = new Font("Roboto", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            Button buttonExit = new Button { Text = "BACK", Location = new Point(555, 5), Size = new Size(80, 465), BackColor = Color.SteelBlue, ForeColor = Color.White, Font = new Font("Roboto", 12F, FontStyle.Bold) };
            buttonExit.Click += (s, e) => Close();
            Button refresh = new Button { Text = "READ", Location = new Point(10, 150), Size = new Size(100, 28), BackColor = Color.SteelBlue, ForeColor = Color.White };
            refresh.Click += (s, e) => ReadCards();
            state.Location = new Point(10, 60); state.Size = new Size(530, 80); state.Font = new Font("Roboto", 12F, FontStyle.Bold);
            Controls.AddRange(new Control[] { state, refresh, buttonExit, label_title });
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(640, 480);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = " test 406851";
            ReadCards();
        }

        private void ReadCards()
        {
            byte[] rd = new byte[3];
            state.Text = "";
            for (byte slot = 1; slot <= 2; slot++)
                state.Text += string.Format("ESP.{0} = ", slot) + (i2c_slot.Instance.I2CReadMultipleByte((byte)(0x21 + slot), 0x80, rd, 3) == 1 ? BitConverter.ToString(rd) : "- - - -") + "\r\n";
        }
    }
}
