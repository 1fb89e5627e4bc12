/*
 * Runs the program's serial jobs over pseudo-terminals that socat makes as links inside a per-test
 * folder, which is also the current directory. Each test builds its own ports in the constructor,
 * with COM2 connected to the ScaleBoard program run under mono. Dispose releases the selected
 * scale, stops socat and deletes the folder. The tests run loopback workers, the Scales tool and
 * its firmware upgrade, option_bil and option_scale calls, and the scale and cell diagnostic
 * forms. Modal dialogs are answered by timers that run inside their message loops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TestSoltarex.Tests.Reach;

namespace TestSoltarex.Tests
{
    /// <summary>
    /// Serial jobs on pseudo-terminals, as stubs/serial/ports.sh lays them out: loopback plugs on
    /// COM4 and COM8:, a scale-board stand-in on COM2, nothing on COM3. Needs socat and the process
    /// started with MONO_CONFIG set to the config ports.sh writes.
    /// </summary>
    public class SerialTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "soltarex-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> socat = new List<Process>();

        public SerialTests()
        {
            // Fails at once, with the reason, when the process was started without MONO_CONFIG.
            Assert.True(Environment.GetEnvironmentVariable("MONO_CONFIG") != null, "run with MONO_CONFIG from stubs/serial/ports.sh");
            Directory.CreateDirectory(dir);
            // The port links are made inside this folder, which is also the current directory
            // while the test runs.
            Directory.SetCurrentDirectory(dir);
            // The board program is found two levels above the test binaries' folder.
            string board = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/serial/ScaleBoard.exe"));
            Port("COM4", "PIPE");
            Port("COM8:", "PIPE");
            Port("COM2", "EXEC:\"mono " + board + "\"");
            // Half a second lets the board program start behind COM2 before any test talks to it.
            Thread.Sleep(500);
        }

        void Port(string name, string other)
        {
            // Raw mode with echo off makes the pseudo-terminal pass bytes unchanged; output is
            // redirected so socat does not write to the test's console.
            socat.Add(Process.Start(new ProcessStartInfo("socat", "PTY,link=" + dir + "/" + name + ",raw,echo=0 " + other) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }));
            // Waits up to 50 times 100 ms, 5 seconds, for the link to appear.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, name)); i++) Thread.Sleep(100);
        }

        public void Dispose()
        {
            // The scale is released before socat is stopped, so its port closes while the terminal
            // still exists.
            option_bil.Instance.unsel_scale();
            foreach (Process p in socat) p.Kill();
            // The current directory is left before the folder that holds it is deleted.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }

        static Color Loopback(string type, string port)
        {
            Panel p = Panel();
            // Wrapper9 also needs a Button. Worker runs synchronously on the test thread and
            // colours the panel, green for a passed loopback and red for a failed one.
            Call(type == "ThreadStartDelegateWrapper9" ? New(type, port, p, new Button()) : New(type, port, p), "Worker");
            return p.BackColor;
        }

        [Fact]
        public void LoopbackPassesOnAPluggedPortAndFailsOnAMissingOne()
        {
            Assert.Equal(Color.Green, Loopback("ThreadStartDelegateWrapper", "COM4"));
            // COM6 has no link in the folder, so opening it fails and the panel turns red.
            Assert.Equal(Color.Red, Loopback("ThreadStartDelegateWrapper", "COM6"));
        }

        [Fact]
        public void OptionSerialCardLoopback()
        {
            Assert.Equal(Color.Green, Loopback("ThreadStartDelegateWrapper8", "COM8:"));
            Assert.Equal(Color.Green, Loopback("ThreadStartDelegateWrapper9", "COM8:"));
        }

        [Fact]
        public void ScaleToolFindsTheBoardAndWritesItsSerialNumber()
        {
            using (Scales f = new Scales(true))
            {
                Assert.Equal("CONNECTED", Get<Label>(f, "init_response").Text);
                Assert.Equal("491040 R1.00", Get<TextBox>(f, "ver_rel").Text);
                Assert.Equal("1100", Get<TextBox>(f, "dip_switch").Text);
                Assert.True(Get<Button>(f, "buttonDigitalCells").Enabled);
                TextBox ser = Get<TextBox>(f, "ser_nbr");
                Assert.Equal("0000", ser.Text);
                ser.Text = "P2412";
                Call(f, "serialnumber_KeyDown_1", null, new KeyEventArgs(Keys.Enter));
                // "P2412" is too short for a serial number, so the box shows "n.v." instead.
                Assert.Equal("n.v.", ser.Text);
                ser.Text = "P241200013";
                Call(f, "serialnumber_KeyDown_1", null, new KeyEventArgs(Keys.Enter));
                Click(f, "btnUpdate_Click");
                Assert.Equal("P241200013", ser.Text);
                // The full ten-character number is kept after the update, and the box becomes
                // read-only.
                Assert.True(ser.ReadOnly);
            }
        }

        [Fact]
        public void FirmwareUpgradeRunsTheLoaderWithTheBoardsFilePortAndBaud()
        {
            string log = "/FlashDisk/Public/Utility/bil_loader.log";
            // The loader log is deleted first, so the line read afterwards comes from this
            // upgrade.
            File.Delete(log);
            using (Scales f = new Scales(true))
            {
                var asked = new List<string>();
                var yes = new System.Windows.Forms.Timer { Interval = 100 };
                yes.Tick += (s, e) =>
                {
                    foreach (Form m in new List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                        if (m.GetType().Name == "MessageBoxForm" && m.DialogResult == DialogResult.None) { asked.Add(m.Text); m.DialogResult = DialogResult.Yes; }
                };
                yes.Start();
                Click(f, "upg_button_Click");
                yes.Stop();
                Assert.Equal(new[] { "Upgrade scale firmware", "Upgrade scale firmware" }, asked);
                // The loader is expected to be given the board's firmware file, the "\USB HD\"
                // folder, 1, the COM2 port and the baud rate shown in the speed box.
                Assert.Equal(@"491040.S19 \USB HD\ 1 COM2 " + Get<ComboBox>(f, "comboSpeed").Text, File.ReadAllText(log).Trim());
            }
        }

        [Fact]
        public void ScaleToolShowsNoBoardOnAnEmptyPort()
        {
            using (Scales f = new Scales(false))
            {
                // Index 1 picks COM3, where nothing is attached, so the tool finds no board and
                // shows an empty response and "--".
                Get<ComboBox>(f, "comboScale").SelectedIndex = 1;
                Click(f, "btnUpdate_Click");
                Assert.Equal("COM3 (CN15)", Get<TextBox>(f, "textCom").Text);
                Assert.Equal("", Get<Label>(f, "init_response").Text);
                Assert.Equal("--", Get<TextBox>(f, "dip_switch").Text);
            }
        }

        [Fact]
        public void EscapedBytesCrossTheLinkBothWays()
        {
            option_bil.Instance.sel_scale(2, 38400);
            byte[] serial = { 0xC0, 0xDB, 0x41 }, back = new byte[40];
            // The bytes are written to board 1 and read back into a larger buffer, where the
            // reader returns the count it read, 3.
            Assert.True(option_scale.scrivi_serial_number(1, serial));
            Assert.Equal(3, option_scale.leggi_serial_number(1, back));
            Assert.Equal(serial, new[] { back[0], back[1], back[2] });
        }

        [Fact]
        public void InitRestoresTheParametersAndResetTakesTheNewBoardNumber()
        {
            option_bil.Instance.sel_scale(2, 38400);
            option_scale s = option_scale.Instance;
            s.selected_scale = 1;
            Assert.True(s.scrivi_parametro_bilancia("BILAN", "BAUD", "115200"));
            Assert.Equal("115200", s.leggi_parametro_bilancia("BILAN", "BAUD"));
            Assert.True(s.init_scale_param());
            // init_scale_param puts BAUD back from 115200 to 38400.
            Assert.Equal("38400", s.leggi_parametro_bilancia("BILAN", "BAUD"));
            Assert.True(s.scrivi_scale_number(3));
            Assert.True(s.reset_scale());
            s.selected_scale = 3;
            // After the new number is written and the board is reset, the board answers as board
            // 3.
            Assert.True(s.leggi_serial_number(new byte[40]) > 0);
        }

        [Fact]
        public void ScaleToolReinitsTheParametersAndChangesTheBoardNumberFromTheMainScreen()
        {
            option_bil.Instance.sel_scale(2, 38400);
            option_scale.Instance.selected_scale = 1;
            option_scale.Instance.scrivi_parametro_bilancia("BILAN", "BAUD", "115200");
            var seen = new List<Form>();
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form m in new List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                    if (!seen.Contains(m) && m.Visible)
                    {
                        seen.Add(m);
                        // BeginInvoke posts both clicks to the Scales form's own thread, so they
                        // run after the form has finished showing.
                        if (m is Scales) m.BeginInvoke((Action)(() => { Click(m, "init_button_Click"); Click(m, "buttonChangeScaleNum_Click"); }));
                        else if (m is ScaleNum) { m.Controls[0].Text = "3"; m.AcceptButton.PerformClick(); }
                        else if (m.GetType().Name == "MessageBoxForm") m.DialogResult = m.Text == "Scale reset" ? DialogResult.Yes : DialogResult.OK;
                    }
            };
            answer.Start();
            using (MainForm f = new MainForm())
                Click(f, "buttonScale_Click");
            answer.Stop();
            // Collection and finalizers run before the scale is selected again.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            option_bil.Instance.sel_scale(2, 38400);
            option_scale.Instance.selected_scale = 3;
            // Board 3 reporting 38400 shows that both the parameter reset and the new board number
            // took effect.
            Assert.Equal("38400", option_scale.Instance.leggi_parametro_bilancia("BILAN", "BAUD"));
        }

        [Fact]
        public void ScaleTestShowsWeightsAndConversion()
        {
            option_bil.Instance.sel_scale(2, 38400);
            option_scale.Instance.selected_scale = 1;
            using (ScaleDiag f = new ScaleDiag())
                Assert.Equal(string.Format("GROSS: {0}\r\nNET: {1}\r\nSTATUS: 000000\r\nCONVERSION: {2}", 1234.5f, 1200.5f, 0.0125f), Get<Label>(f, "values").Text);
        }

        [Fact]
        public void DigitalCellsLoadOnceShownAndBackCloses()
        {
            option_bil.Instance.sel_scale(2, 38400);
            option_scale.Instance.selected_scale = 1;
            // A window manager gives a shown window the focus, as the device's shell does: the form is activated.
            using (Process wm = Process.Start(new ProcessStartInfo("matchbox-window-manager", "-use_titlebar no") { UseShellExecute = false }))
            using (CellsDiag f = new CellsDiag())
            {
                try
                {
                    f.Show();
                    CellData c1 = Get<CellData>(f, "dati_cella1");
                    // Messages are pumped for up to 200 times 50 ms, 10 seconds, until the
                    // activated form has loaded cell 1.
                    for (int i = 0; i < 200 && !c1.Exist; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.True(c1.Exist);
                    // A tap at the centre of BACK: the button's own mouse-down and mouse-up messages.
                    Button back = Get<Button>(f, "buttonExit");
                    foreach (int msg in new[] { 0x201, 0x202 })
                        typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(back, new object[] { Message.Create(back.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((back.Height / 2 << 16) | back.Width / 2)) });
                    // The BACK click hides the form.
                    Assert.False(f.Visible);
                }
                finally { if (!wm.HasExited) wm.Kill(); }
            }
        }

        [Fact]
        public void DigitalCellsLoadAndTakeNewBaudAndCoefficient()
        {
            option_bil.Instance.sel_scale(2, 38400);
            option_scale.Instance.selected_scale = 1;
            // LEGALE set to "NO" is what the seal label shows as "NO SEAL".
            option_scale.Instance.scrivi_parametro_bilancia("BILAN", "LEGALE", "NO");
            using (CellsDiag f = new CellsDiag())
            {
                // Reading Handle creates the window, since the handlers are called directly
                // without showing the form.
                IntPtr h = f.Handle;
                Call(f, "CellsDiag_Activated", null, EventArgs.Empty);
                Assert.Equal("NO SEAL", Get<Label>(f, "labelSeal").Text);
                // The seal timer's callback is called once, by hand, with a null state; it turns
                // the label green.
                Call(f, "timerSealEvent", (object)null);
                Assert.Equal(Color.Green, Get<Label>(f, "labelSeal").BackColor);
                Assert.Equal("38400", Get<TextBox>(f, "Baud_rate").Text);
                CellData c1 = Get<CellData>(f, "dati_cella1");
                // The board reports cells 1 to 4 and no cell 5.
                Assert.True(c1.Exist && Get<CellData>(f, "dati_cella4").Exist && !Get<CellData>(f, "dati_cella5").Exist);
                Assert.Equal("24-01-00-00-10-01", Get<TextBox>(c1, "matricola").Text);
                Assert.False((bool)Call(c1, "set_coef", (byte)1, 0.5f));
                // A coefficient of 0.5 is refused, while 2 is stored and then read back from cell
                // 1.
                Assert.True((bool)Call(c1, "set_coef", (byte)1, 2f));
                Assert.Equal(2f, option_scale.Instance.leggi_coefficente(1));
                Get<DomainUpDown>(f, "baud_new_value").Text = "115200";
                Click(f, "button_change_baud_cells_Click");
                // After the change, cell 4 reports the new rate of 115200.
                Assert.Equal(115200, option_scale.Instance.leggi_baud_rate_cella(4));
                Click(f, "buttonExit_Click");
            }
        }
    }
}
