/*
 * Tests the audio option card from one full-screen form. After building the controls, the
 * constructor reads register 0 of each of the three expansion slots through i2c_slot and reports
 * the slot whose type nibble marks the audio card. PLAY and STOP pass the path in the text box to
 * Sound.Instance and show whether the call succeeded. VOL + and VOL - go through StepVolume, which
 * keeps the level within 0 to 5 and then shows the level Sound reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestSoltarex
{
    /// <summary>
    /// Audio option card test: looks for the card on the expansion slots (type nibble 0x80 in
    /// register 0, as i2c_slot reads it), plays a wave file through the system sound and steps
    /// the output volume through its six levels.
    /// </summary>
    public class test_404671 : Form
    {
        private Label state = new Label();
        private Label volume = new Label();
        private TextBox file = new TextBox();

        public test_404671()
        {
            Label label_title = new Label { Text = "Audio Optional (404671)", Location = new Point(5, 5), Size = new Size(544, 40), BackColor = Color.White, ForeColor = Color.MidnightBlue, Font = new Font("Roboto", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            Button buttonExit = new Button { Text = "BACK", Location = new Point(555, 5), Size = new Size(80, 465), BackColor = Color.SteelBlue, ForeColor = Color.White, Font = new Font("Roboto", 12F, FontStyle.Bold) };
            buttonExit.Click += (s, e) => Close();
            state.Location = new Point(10, 60); state.Size = new Size(530, 50);
            file.Location = new Point(10, 120); file.Size = new Size(300, 23); file.Text = @"\Windows\Startup.wav";
            Button play = new Button { Text = "PLAY", Location = new Point(10, 150), Size = new Size(100, 28), BackColor = Color.SteelBlue, ForeColor = Color.White };
            // The path is read from the text box at the moment of the click, so an edited path
            // applies to the next press.
            play.Click += (s, e) => state.Text = Sound.Instance.Play(file.Text) ? "PLAY" : "PLAY ERROR";
            Button stop = new Button { Text = "STOP", Location = new Point(115, 150), Size = new Size(100, 28), BackColor = Color.SteelBlue, ForeColor = Color.White };
            stop.Click += (s, e) => state.Text = Sound.Instance.Stop(file.Text) ? "STOP" : "STOP ERROR";
            Button up = new Button { Text = "VOL +", Location = new Point(10, 190), Size = new Size(100, 28), BackColor = Color.SteelBlue, ForeColor = Color.White };
            up.Click += (s, e) => StepVolume(1);
            Button down = new Button { Text = "VOL -", Location = new Point(115, 190), Size = new Size(100, 28), BackColor = Color.SteelBlue, ForeColor = Color.White };
            down.Click += (s, e) => StepVolume(-1);
            volume.Location = new Point(225, 195); volume.Size = new Size(200, 23); volume.Text = "VOLUME: -";
            Controls.AddRange(new Control[] { state, file, play, stop, up, down, volume, buttonExit, label_title });
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(640, 480);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = " test 404671";

            // The same one-byte buffer is reused for every slot. A stale byte from an earlier slot
            // is never tested, because the read result is checked first.
            byte[] sign = new byte[1];
            state.Text = "AUDIO BOARD NOT FOUND";
            // Only the high four bits are compared, so a signature of 0x83 counts as the same type
            // as 0x80. The loop does not stop at a match: with matching cards in slots 1 and 3,
            // the label names slot 3.
            for (int n_slot = 1; n_slot <= 3; n_slot++)
                if (i2c_slot.Instance.I2CReadByte(i2c_slot.Instance.addr_exp(n_slot), 0, sign) == 1 && (sign[0] & 0xF0) == (int)i2c_slot.tipo_espansione.ESPANSIONE_AUDIO)
                    state.Text = string.Format("AUDIO BOARD: SLOT {0} (0x{1:X2})", n_slot, i2c_slot.Instance.addr_exp(n_slot));
        }

        private void StepVolume(int step)
        {
            // For example, at level 5, VOL + gives 6, which is outside 0 to 5, so set_volume is
            // skipped. At level 0, VOL - gives -1 and is skipped as well.
            int level = Sound.Instance.get_volume() + step;
            if (level >= 0 && level <= 5)
                Sound.Instance.set_volume(level);
            // The level is read back from Sound, so the label shows the level Sound holds even
            // when the step was refused.
            volume.Text = "VOLUME: " + Sound.Instance.get_volume();
        }
    }
}
