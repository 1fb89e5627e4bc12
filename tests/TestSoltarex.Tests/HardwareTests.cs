/*
 * Drives the hardware test form FormPrivitec, the main form and the option card forms through the
 * Reach helpers, which take control and handler names. Each test then checks what the forms show
 * and what they leave behind in pins, PWM channels, FRAM, the registry and the card registers on
 * the I2C bus. WithForm gives each board test a fresh FormPrivitec and closes it afterwards. Tests
 * that change a pin, a registry value or a card mode byte put it back in finally, because the
 * tests that follow read the same state and expect its default.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Start;
using Xunit;
using static TestSoltarex.Tests.Reach;

namespace TestSoltarex.Tests
{
    /// <summary>The main board jobs of the hardware test form, through the device stand-in.</summary>
    public class HardwareTests
    {
        /// <summary>
        /// Runs one job on a new FormPrivitec. The exit handler and Dispose sit in finally, so the
        /// form is closed even when an assertion in the job fails.
        /// </summary>
        static void WithForm(Action<FormPrivitec> job)
        {
            FormPrivitec f = new FormPrivitec();
            try { job(f); }
            finally { Click(f, "buttonExit_Click"); f.Dispose(); }
        }

        [Fact]
        public void BoardModelComesFromPin220()
        {
            // With pin 220 at its default level, the version label ends in Privitec100.
            using (MainForm f = new MainForm())
                Assert.EndsWith(" - Privitec100", Get<Label>(f, "labelVersion").Text);
            // Driving pin 220 low before a second MainForm is built changes the label, so the
            // model is read while the form is constructed. The pin goes back high in finally.
            Pin(220, gpioTDX.tIoLevel.ioLow);
            try
            {
                using (MainForm f = new MainForm())
                    Assert.EndsWith(" - Privitec50", Get<Label>(f, "labelVersion").Text);
            }
            finally { Pin(220, gpioTDX.tIoLevel.ioHigh); }
        }

        [Fact]
        public void OutputsToggleAndTheInputsFollowThroughTheLoopback() => WithForm(f =>
        {
            // Out2 is pressed and the IO timer handler is called directly, so the panels update
            // without waiting for the timer. Only panelIn2 turns green; panelIn1 stays gray.
            Click(f, "buttonOut2_Click");
            Call(f, "timerIOevent", (object)null);
            Assert.Equal(Color.Gray, Get<Panel>(f, "panelIn1").BackColor);
            Assert.Equal(Color.Green, Get<Panel>(f, "panelIn2").BackColor);
            // A second press turns the output off again, and In2 goes back to gray.
            Click(f, "buttonOut2_Click");
            Call(f, "timerIOevent", (object)null);
            Assert.Equal(Color.Gray, Get<Panel>(f, "panelIn2").BackColor);
        });

        [Fact]
        public void SealInputHighShowsBroken() => WithForm(f =>
        {
            // At the default low level of pin 184, the seal label is green.
            Call(f, "timerIOevent", (object)null);
            Assert.Equal(Color.Green, Get<Label>(f, "labelSeal").BackColor);
            // Pin 184 high makes the next timer tick paint the label dark red. Finally sets the
            // pin low again for later tests.
            Pin(184, gpioTDX.tIoLevel.ioHigh);
            try
            {
                Call(f, "timerIOevent", (object)null);
                Assert.Equal(Color.DarkRed, Get<Label>(f, "labelSeal").BackColor);
            }
            finally { Pin(184, gpioTDX.tIoLevel.ioLow); }
        });

        [Fact]
        public void ClockTestShowsTheDateOfTheRtc() => WithForm(f =>
        {
            // The expected date uses the host's current culture and clock, so the label must carry
            // that same short date string after the prefix.
            Click(f, "button_test_dimmer_Click");
            Assert.Contains("Date (DD/MM/YY): " + DateTime.Now.ToShortDateString(), Get<Label>(f, "labelClock").Text);
        });

        [Fact]
        public void BacklightTestLeavesTheDisplayPinHigh() => WithForm(f =>
        {
            // The uIo value only names pin 59 for the level read below.
            gpioTDX.uIo io = new gpioTDX.uIo();
            io.Gpio.nr = 59;
            // The pin is set low first, so a high level afterwards can only come from the
            // backlight test.
            Pin(59, gpioTDX.tIoLevel.ioLow);
            Click(f, "button_test_backlight_Click");
            Assert.Equal(gpioTDX.tIoLevel.ioHigh, gpioTDX.Gpio_GetLevel(IntPtr.Zero, io));
        });

        [Fact]
        public void BeeperSoundsAt4kHzHalfDutyThenStops() => WithForm(f =>
        {
            // The beeper handler runs on its own thread, and the one-second sleep lets the
            // assertion look at PWM2 while the handler is still running.
            Thread t = new Thread(() => Click(f, "button_test_beeper_Click"));
            t.Start();
            Thread.Sleep(1000);
            Assert.Equal(new uint[] { 4000, 32768 }, gpioTDX.pwm["PWM2"]);
            // After Join the handler has finished, and the PWM2 entry must be gone.
            t.Join();
            Assert.False(gpioTDX.pwm.ContainsKey("PWM2"));
        });

        [Fact]
        public void FramKeepsWhatIsWrittenAndClearWritesSpaces() => WithForm(f =>
        {
            // Ten characters are written and read back unchanged.
            Get<TextBox>(f, "edit_test_fram").Text = "HELLO12345";
            Click(f, "button_fram_write_Click");
            Click(f, "button_fram_read_Click");
            Assert.Equal("HELLO12345", Get<TextBox>(f, "label_test_fram").Text);
            // Clear followed by read gives ten spaces, the same length as the text written before.
            Click(f, "button_fram_clear_Click");
            Click(f, "button_fram_read_Click");
            Assert.Equal("          ", Get<TextBox>(f, "label_test_fram").Text);
        });

        [Fact]
        public void FramTestPassesOnAWorkingChip()
        {
            // The worker runs on the test thread with a fresh panel, and a green panel afterwards
            // is the pass result.
            Panel p = Panel();
            Call(New("ThreadFramDelegateWrapper", 100, p), "Worker");
            Assert.Equal(Color.Green, p.BackColor);
        }

        [Fact]
        public void SlotScanNamesTheCardsAndInstallTogglesTheRegistry()
        {
            // Prefix is removed before and after the test, so slot 1 always starts as not
            // installed. DeleteValue with false does not throw when the value is absent.
            const string key = @"Drivers\Builtin\Slot1\";
            Registry.LocalMachine.CreateSubKey(key).DeleteValue("Prefix", false);
            try
            {
                WithForm(f =>
                {
                    // The card names are read from the labels without any click, so the slot scan
                    // runs while the form is built.
                    Assert.Equal("ESP.1 = 404661 ANALOG (ANL)", Get<Label>(f, "findedEsp1").Text);
                    Assert.Equal("ESP.2 = 406191 12/8 (D91)", Get<Label>(f, "findedEsp2").Text);
                    // With no Prefix stored, the slot offers INSTALL and a click stores the card.
                    Assert.Equal("INSTALL", Get<Button>(f, "install_esp1").Text);
                    // Install stores ANL, the short name in parentheses in the slot 1 label, as
                    // Prefix. The button then offers UNINSTALL and the slot state turns dark
                    // green.
                    Click(f, "install_esp1_Click");
                    Assert.Equal("ANL", Registry.LocalMachine.OpenSubKey(key).GetValue("Prefix"));
                    Assert.Equal("UNINSTALL", Get<Button>(f, "install_esp1").Text);
                    Assert.Equal(Color.DarkGreen, Get<Label>(f, "state_slot1").BackColor);
                });
            }
            finally { Registry.LocalMachine.CreateSubKey(key).DeleteValue("Prefix", false); }
        }
    }

    /// <summary>The option card tests, on the cards the stand-in fits in the slots.</summary>
    public class OptionCardTests
    {
        /// <summary>
        /// I2C address of expansion slot 1, which holds the analog card named in the slot scan. The
        /// raw register reads and writes below use it.
        /// </summary>
        static readonly byte Analog = i2c_slot.Instance.addr_exp(1);

        [Fact]
        public void AnalogCardShowsItsRevisionAndStoresTheFrequency()
        {
            // Starting the card shows its revision. The frequency text plus an Enter key event,
            // sent with a null sender, stores 50 as a float at register 96.
            using (test_404661 f = new test_404661())
            {
                Click(f, "button_start1_Click");
                Assert.Equal("1.1.0", Get<TextBox>(f, "textBox_rev").Text);
                Get<TextBox>(f, "text_freq").Text = "50";
                Call(f, "text_freq_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(50f, i2c_slot.Instance.read_float_reg(1, 96));
            }
        }

        [Fact]
        public void SaveSetsTheProgramBitAndKeepsTheModes()
        {
            // Mode byte 0x12 is put at register 92 before the form opens. After Save the byte
            // reads 0x92: 0x12 with bit 0x80 added and the other bits kept.
            i2c_slot.Instance.I2CWriteMultipleByte(Analog, 92, new byte[] { 0x12, 0, 0, 0 }, 4);
            using (test_404661 f = new test_404661())
            {
                Click(f, "button_start1_Click");
                Click(f, "button_save_Click");
            }
            byte[] b = new byte[1];
            i2c_slot.Instance.I2CReadByte(Analog, 92, b);
            Assert.Equal(0x92, b[0]);
        }

        [Fact]
        public void CounterFormReadsTheCounterBlock()
        {
            // 777 goes in as eight bytes, in the host's byte order, at register 24. The counter
            // form reads it while it is built.
            i2c_slot.Instance.I2CWriteMultipleByte(Analog, 24, BitConverter.GetBytes(777L), 8);
            using (counter_form f = new counter_form(1, 2))
                Assert.Equal("777", Get<TextBox>(f, "totalBox").Text);
        }

        [Fact]
        public void AnalogCalibrationPointsAreReadAndStored()
        {
            // Word register 104 shows up in text_10vin when the form is built. The 0 V set button
            // writes the typed 321 to word register 100.
            i2c_slot.Instance.write_word_reg(1, 104, 1234);
            using (test_ADcount f = new test_ADcount(1))
            {
                Assert.Equal("1234", Get<TextBox>(f, "text_10vin").Text);
                Get<TextBox>(f, "adcValueBox").Text = "321";
                Click(f, "button_0vin_set_Click");
            }
            Assert.Equal(321, i2c_slot.Instance.read_word_reg(1, 100));
        }

        [Fact]
        public void CounterSweepDrivesTheOutputHigh()
        {
            // Register 0x58 is cleared first. After start, the test polls it every 10 ms for at
            // most 50 rounds, about half a second, until it reads 1.
            i2c_slot.Instance.write_word_reg(1, 0x58, 0);
            using (counter_auto_test f = new counter_auto_test(1))
            {
                Click(f, "button_start_Click");
                for (int i = 0; i < 50 && i2c_slot.Instance.read_word_reg(1, 0x58) != 1; i++) Thread.Sleep(10);
                // Stop, then Join on the form's thread t, so nothing writes the register after the
                // form is disposed and before the final read.
                Click(f, "button_stop_Click");
                Get<Thread>(f, "t").Join();
            }
            Assert.Equal(1, i2c_slot.Instance.read_word_reg(1, 0x58));
        }

        [Fact]
        public void CountsModeOnA12BitCardKeepsThe4095Range()
        {
            // The current mode byte is saved and 0x20 is written. The output maximum must stay
            // 4095, which is 2^12 − 1, and finally restores the saved byte for the other tests on
            // this card.
            byte[] mode = new byte[1];
            i2c_slot.Instance.I2CReadByte(Analog, 92, mode);
            i2c_slot.Instance.I2CWriteMultipleByte(Analog, 92, new byte[] { 0x20 }, 1);
            try
            {
                using (test_ADcount f = new test_ADcount(1))
                    Assert.Equal(4095, Get<NumericUpDown>(f, "dacValueUpDown").Maximum);
            }
            finally { i2c_slot.Instance.I2CWriteMultipleByte(Analog, 92, mode, 1); }
        }

        [Fact]
        public void CoarseStepsTheOutputWhenTheModesCannotBeRead()
        {
            // Slot 2 holds the other card of the scan, not the analog one. An increment click
            // there leaves the output step at 10.
            using (test_ADcount f = new test_ADcount(2))
            {
                Click(f, "dacincbutton_Click");
                Assert.Equal(10, Get<NumericUpDown>(f, "dacValueUpDown").Increment);
            }
        }

        [Fact]
        public void CountsOnAndOffAgainKeepsTheCountsModesReadFromTheCard()
        {
            // Mode byte 0x22 is stored, and both count check boxes are turned on, then off. After
            // the form closes, register 92 must still read 0x22.
            byte[] mode = new byte[1];
            i2c_slot.Instance.I2CReadByte(Analog, 92, mode);
            i2c_slot.Instance.I2CWriteMultipleByte(Analog, 92, new byte[] { 0x22 }, 1);
            try
            {
                using (test_ADcount f = new test_ADcount(1))
                {
                    foreach (bool on in new[] { true, false })
                    {
                        Get<CheckBox>(f, "daccount_en").Checked = on;
                        Click(f, "daccount_en_CheckStateChanged");
                        Get<CheckBox>(f, "adccount_en").Checked = on;
                        Click(f, "adccount_en_Click");
                    }
                }
                byte[] b = new byte[1];
                i2c_slot.Instance.I2CReadByte(Analog, 92, b);
                Assert.Equal(0x22, b[0]);
            }
            finally { i2c_slot.Instance.I2CWriteMultipleByte(Analog, 92, mode, 1); }
        }

        [Fact]
        public void IoCardTestShowsTheCardAnswerAndAnEmptySlot()
        {
            // The state text is filled at construction, one line per slot, each ending in CR LF.
            // Slot 1 shows dashes; slot 2 shows the bytes read from its card.
            using (test_406851 f = new test_406851())
                Assert.Equal("ESP.1 = - - - -\r\nESP.2 = 00-00-20\r\n", Get<Label>(f, "state").Text);
        }

        [Fact]
        public void AudioTestPlaysAFileAndStepsTheVolumeWithinItsSixLevels()
        {
            // With no audio board, the state reads AUDIO BOARD NOT FOUND.
            using (test_404671 f = new test_404671())
            {
                Assert.Equal("AUDIO BOARD NOT FOUND", Get<Label>(f, "state").Text);
                // Six steps up end at 5, so the level does not go past 5. One step down then gives
                // 4.
                for (int i = 0; i < 6; i++) Call(f, "StepVolume", 1);
                Assert.Equal("VOLUME: 5", Get<Label>(f, "volume").Text);
                Call(f, "StepVolume", -1);
                Assert.Equal("VOLUME: 4", Get<Label>(f, "volume").Text);
                Get<TextBox>(f, "file").Text = "/missing.wav";
                // The PLAY button is found by its text, and its OnClick raises Click. A file that
                // does not exist ends in PLAY ERROR.
                foreach (Control c in f.Controls)
                    if (c.Text == "PLAY") Call(c, "OnClick", EventArgs.Empty);
                Assert.Equal("PLAY ERROR", Get<Label>(f, "state").Text);
            }
        }
    }
}
