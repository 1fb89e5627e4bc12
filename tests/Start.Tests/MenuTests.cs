/*
 * Checks Start's service menu and the functions it opens by building its forms directly and
 * reaching private fields and handlers through StartTest's Field, Call and Tap. Message boxes are
 * answered and collected with Popups, and each function is judged by its messages, registry
 * values, files on the flash disk and the last lines of log files under /windows and
 * /FlashDisk/Tools. Registry keys a device would hold are created by WithKeys for one test and
 * removed after it, and files a test writes or moves are put back in finally blocks, because the
 * tests share one device and run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Renvaren.UIElements;
using Start;
using Start.GUI;
using Start.GUI.Panel;
using Xunit;

/// <summary>The service menu: the password, and one test per function it opens.</summary>
public class MenuTests : StartTest
{
    [Fact]
    public void SplashCountsDownFromFiveSeconds()
    {
        using (var splash = new SplashForm())
        {
            UILabel message = Field<UILabel>(splash, "pLblMessage");
            Assert.Equal(string.Format(Text("InitMessageFormat"), 5), message.Text);
            // One tick of the wait timer, called directly, lowers the countdown shown from 5 to 4
            // seconds.
            Call(splash, "WaitTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(string.Format(Text("InitMessageFormat"), 4), message.Text);
            Assert.Equal(SoftwareProtection.GetFreeCountString(), Field<UILabel>(splash, "uiLabelFreeCount").Text);
        }
    }

    [Fact]
    public void PasswordPicksTheMenuLevel()
    {
        // The password of the CB level is read from this registry value, set here and deleted
        // again in the finally block.
        RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvevo\Start");
        key.SetValue("CB", "4321");
        try
        {
            using (var form = new PwdForm())
            {
                // A wrong password is rejected; Popups closes any message box the call opens so
                // that it can return.
                Popups(() => Assert.False((bool)Call(form, "Accept", "1111")));
                // The stored password returns true and raises the current level to CB.
                Assert.True((bool)Call(form, "Accept", "4321"));
                Assert.Equal(EnvInfo.PwdLevel.CB, EnvInfo.CurrentLevel);
                // No password opens the menu without its functions.
                Assert.True((bool)Call(form, "Accept", ""));
                Assert.Equal(EnvInfo.PwdLevel.None, EnvInfo.CurrentLevel);
            }
        }
        finally { key.DeleteValue("CB"); }
    }

    [Fact]
    public void ScaledTextIsDrawnInTheScaledFont()
    {
        // The menus' text: a scale factor of 192 doubles the font, so 10 pt scaled draws as 20 pt unscaled.
        Func<float, System.Drawing.SizeF?, System.Drawing.Bitmap> draw = (size, scale) =>
        {
            var bmp = new System.Drawing.Bitmap(200, 80);
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, size))
            {
                g.Clear(System.Drawing.Color.White);
                // DrawTextHelper and TextSelection are reached by name through the assembly of
                // UIPaintEventArgs; the selection is built with a null argument.
                Type helper = typeof(UIPaintEventArgs).Assembly.GetType("Renvaren.UIElements.DrawTextHelper");
                object selection = Activator.CreateInstance(helper.Assembly.GetType("Renvaren.UIElements.TextSelection"), new object[] { null });
                Call(helper, "DrawAlignedString", new UIPaintEventArgs(g, null, new System.Drawing.Rectangle(0, 0, 200, 80)), "Wg", font,
                    new System.Drawing.SolidBrush(System.Drawing.Color.Black), null, selection, new System.Drawing.Rectangle(0, 0, 200, 80),
                    Renvaren.Drawing.Alignment.TopLeft, Renvaren.Drawing.DrawStringOptions.NoClip, scale, System.Drawing.Point.Empty, null);
            }
            return bmp;
        };
        // Both bitmaps are 200 by 80 on white, so any pixel that differs between the scaled 10 pt
        // and the plain 20 pt drawing fails the test.
        using (var scaled = draw(10f, new System.Drawing.SizeF(192f, 192f)))
        using (var plain = draw(20f, null))
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 80; y++)
                    Assert.Equal(plain.GetPixel(x, y), scaled.GetPixel(x, y));
    }
}

/// <summary>The functions of the System tab.</summary>
public class SystemTabTests : StartTest
{
    /// <summary>
    /// Triples of path, value and data for WithKeys: the FTP root at \FlashDisk\Extern\, telnet
    /// disabled and _explorer.exe as Launch50, the settings of a locked device.
    /// </summary>
    static readonly object[] Locked =
    {
        @"Comm\FTPD", "DefaultDir", @"\FlashDisk\Extern\", @"Comm\TELNETD", "IsEnabled", 0, "init", "Launch50", "_explorer.exe",
    };

    static string LastLine(string log)
    {
        // A missing log gives null, so the comparison fails with both values shown instead of
        // throwing.
        return File.Exists(log) ? File.ReadAllLines(log).LastOrDefault() : null;
    }

    [Fact]
    public void MenuShowsTheFunctionsOfTheLevel()
    {
        WithKeys(() =>
        {
            // The level is set before each MainForm is built: at CB the BSP update button is
            // visible, at None the whole tab panel is hidden.
            EnvInfo.CurrentLevel = EnvInfo.PwdLevel.CB;
            using (var menu = new MainForm())
            {
                Assert.True(Field<UIButton>(menu, "btnUpdateBSP").Visible);
                // A locked device offers to unlock it.
                Assert.Equal(Text("Open"), Field<UIButton>(menu, "btnLockUnlock").Text);
            }
            EnvInfo.CurrentLevel = EnvInfo.PwdLevel.None;
            using (var menu = new MainForm())
                Assert.False(Field<UITabPanel>(menu, "uiTabPanel").Visible);
        }, Locked);
    }

    [Fact]
    public void MenuClockFollowsTheTime()
    {
        WithKeys(() =>
        {
            EnvInfo.CurrentLevel = EnvInfo.PwdLevel.CB;
            using (var menu = new MainForm())
            {
                // The form is shown and the test thread pumps messages with DoEvents so the
                // Windows Forms timer can tick; the loop allows up to 100 × 20 ms.
                menu.Show();
                UILabel date = Field<UILabel>(menu, "lblDate");
                // The label is emptied so only a tick of the timer can fill it again.
                date.Text = "";
                // The designer's 30 s between two ticks, shortened.
                Field<Timer>(menu, "TimeTimer").Interval = 100;
                for (int i = 0; i < 100 && date.Text == ""; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal(ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm"), date.Text);
            }
        }, Locked);
    }

    [Fact]
    public void CalibrationAndClockOpenTheirControlPanelPages()
    {
        ProcessManager.startCalibration();
        // Each function leaves its control-panel argument as the last line of ctlpnl.log.
        Assert.Equal("cplmain.cpl,9", LastLine("/windows/ctlpnl.log"));
        ProcessManager.startDateTime();
        Assert.Equal("cplmain.cpl,13", LastLine("/windows/ctlpnl.log"));
        // A terminal protected by the application's password changes its clock there only.
        File.WriteAllText("/FlashDisk/Metro/System/cfgpwd.txt", "");
        try
        {
            // Calibration runs first so the log's last line is known; the date and time function
            // then only shows PWDEnabled and adds no line, leaving the calibration entry last.
            ProcessManager.startCalibration();
            Assert.Equal(new[] { Text("PWDEnabled") }, Popups(ProcessManager.startDateTime));
            Assert.Equal("cplmain.cpl,9", LastLine("/windows/ctlpnl.log"));
        }
        finally { File.Delete("/FlashDisk/Metro/System/cfgpwd.txt"); }
    }

    [Fact]
    public void FrameworkConfigurationWritesTheLaunchMode()
    {
        // The current launch file is kept and written back, or deleted if there was none, in the
        // finally block.
        string saved = File.Exists("/FlashDisk/Private/launch.txt") ? File.ReadAllText("/FlashDisk/Private/launch.txt") : null;
        try
        {
            // The form reads the launch mode written here and checks the matching radio button.
            LaunchManager.WriteLaunchFile(LaunchManager.STANDALONE_CONSOLE);
            using (var form = new ApplicationCfgForm())
            {
                form.Show();
                Assert.True(Field<UIRadioButton>(form, "pRadioStandaloneMFConsole").Checked);
                // The online timeout is only for the online modes: a tap on its box says so.
                Assert.Equal(new[] { Text("OnlyOnline") }, Popups(() => Tap(Field<UITextBox>(form, "pTxtTimeout"))));
                Field<UIRadioButton>(form, "pRadioOnlineUMF").Checked = true;
                // Saving with online UMF checked writes that mode, which ReadLaunchFile returns
                // after the form is disposed.
                Call(form, "pBtnSave_Click", null, null);
            }
            Assert.Equal(LaunchManager.ONLINE_UMF, LaunchManager.ReadLaunchFile());
            using (var timeout = new NumericForm("0"))
            {
                // The timeout entry rejects text that is not a number and keeps an accepted "30"
                // as its Value.
                Assert.False((bool)Call(timeout, "Accept", "ten"));
                Assert.True((bool)Call(timeout, "Accept", "30"));
                Assert.Equal("30", timeout.Value);
            }
        }
        finally
        {
            if (saved == null) File.Delete("/FlashDisk/Private/launch.txt"); else File.WriteAllText("/FlashDisk/Private/launch.txt", saved);
        }
    }

    [Fact]
    public void NetworkSettingsAreWrittenForTheNextBoot()
    {
        // WithKeys starts the adapter with DHCP on (EnableDHCP 1) and FTP off, so the panel first
        // reports DHCP.
        WithKeys(() =>
        {
            using (var form = new NetworkForm())
            {
                UINetworkPanel panel = Field<UINetworkPanel>(form, "pNetworkPanel");
                Assert.True(panel.IsDHCPEnabled());
                Field<UICheckBox>(panel, "pChkDHCP").Checked = false;
                Field<UITextBox>(panel, "pTxtIP").Text = "192.168.1.20";
                Field<UITextBox>(panel, "pTxtMask").Text = "255.255.255.0";
                Field<UITextBox>(panel, "pTxtGateway").Text = "";
                // A fixed address needs its gateway.
                Popups(() => Call(form, "pBtnSave_Click", null, null));
                // With an empty gateway the save is refused and pReboot stays false; after the
                // gateway and first DNS server are filled in, the next save sets it.
                Assert.False(Field<bool>(form, "pReboot"));
                Field<UITextBox>(panel, "pTxtGateway").Text = "192.168.1.1";
                Field<UITextBox>(panel, "pTxtDNS1").Text = "192.168.1.2";
                Popups(() => Call(form, "pBtnSave_Click", null, null));
                Assert.True(Field<bool>(form, "pReboot"));
            }
            // The saved settings land under the adapter's Tcpip key: DHCP off, the fixed address,
            // and the DNS list as a multi-string whose first entry is the one typed.
            RegistryKey tcpip = Registry.LocalMachine.OpenSubKey(@"Comm\AX88772B1\Parms\Tcpip");
            Assert.Equal(0, tcpip.GetValue("EnableDHCP"));
            Assert.Equal("192.168.1.20", tcpip.GetValue("IpAddress"));
            Assert.Equal("192.168.1.2", ((string[])tcpip.GetValue("DNS"))[0]);
            // Saving the network leaves the FTP setting as WithKeys made it.
            Assert.Equal(0, Registry.LocalMachine.OpenSubKey(@"Comm\FTPD").GetValue("IsEnabled"));
        }, @"Comm\AX88772B1\Parms\Tcpip", "EnableDHCP", 1, @"Comm\FTPD", "IsEnabled", 0);
    }

    [Fact]
    public void LanguageIsWrittenForTheNextBoot()
    {
        // Both keys are created first and their whole trees deleted afterwards, Control Panel
        // included, because this test created them.
        Registry.CurrentUser.CreateSubKey("MUI");
        Registry.CurrentUser.CreateSubKey(@"Control Panel\International");
        try
        {
            var panel = new UIRegionalLanguagePanel();
            Field<UIComboBox>(panel, "pComboLanguage").SelectedValue = "Italian (Italy)";
            // Applying the language shows LanguageSetOK once and writes CurLang under MUI and
            // LocaleName under International.
            Assert.Equal(new[] { Text("LanguageSetOK") }, Popups(panel.SetSystemLanguage));
            Assert.Equal(0x0410, Registry.CurrentUser.OpenSubKey("MUI").GetValue("CurLang"));
            Assert.Equal("it-IT", Registry.CurrentUser.OpenSubKey(@"Control Panel\International").GetValue("LocaleName"));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree("MUI");
            Registry.CurrentUser.DeleteSubKeyTree("Control Panel");
        }
    }

    [Fact]
    public void RotationAndBootLogoAreInstalled()
    {
        WithKeys(() =>
        {
            var panel = new UIDisplayRotationPanel();
            Field<UIComboBox>(panel, "pComboRotation").SelectedValue = "180";
            Field<UIComboBox>(panel, "pComboBootLogo").SelectedValue = "BRAMETRO AFRICA";
            Assert.Equal(new[] { Text("RotationSetOK") }, Popups(panel.ApplyDisplayProps));
            // The chosen angle goes to BootupAngle beside the Angle value WithKeys created.
            Assert.Equal(180, Registry.LocalMachine.OpenSubKey(@"SYSTEM\GDI\ROTATION").GetValue("BootupAngle"));
            // (Mono hands the unquoted path on without its backslashes.)
            Assert.Matches(@"^/u .*TEMP.*splash_Brametro_180\.bmz$", LastLine("/windows/update.log"));
            Assert.True(File.Exists("/FlashDisk/Extern/Customized/Images/startup.png"));
        }, @"SYSTEM\GDI\ROTATION", "Angle", 0);
        // The copied startup image lies outside the registry keys WithKeys removes, so it is
        // deleted here.
        File.Delete("/FlashDisk/Extern/Customized/Images/startup.png");
    }

    [Fact]
    public void InfoShowsTheInstalledSoftware()
    {
        // A build.xml is written only when the device has none, and only that one is deleted
        // afterwards.
        bool had = File.Exists("/FlashDisk/Public/build.xml");
        if (!had)
            File.WriteAllText("/FlashDisk/Public/build.xml", "<Build><PlatformVersion Name=\"1234\" Version=\"1.0.0.0\" /></Build>");
        try
        {
            string code, version;
            ProcessManager.loadFirmwareInfo(out code, out version);
            // The label starts with the code and version from loadFirmwareInfo; StartsWith is used
            // because Start's own version follows "Start: ".
            using (var info = new InfoForm())
                Assert.StartsWith(Text("SWcode") + ": " + code + " " + version + "\nStart: ", Field<UILabel>(info, "pLblInfo").Text);
        }
        finally { if (!had) File.Delete("/FlashDisk/Public/build.xml"); }
    }
}

/// <summary>The Utility tab and the activation.</summary>
public class UtilityTabTests : StartTest
{
    /// <summary>
    /// The settings of an unlocked device: FTP root at \, telnet enabled and explorer.exe as
    /// Launch50.
    /// </summary>
    static readonly object[] Unlocked =
    {
        @"Comm\FTPD", "DefaultDir", @"\", @"Comm\TELNETD", "IsEnabled", 1, "init", "Launch50", "explorer.exe",
    };

    [Fact]
    public void OptionalCardsAreFoundAndInstalled()
    {
        WithKeys(() =>
        {
            // SlotScan finds the cards through the Order values of the Slot1 and Slot2 keys; the
            // expected card type is checked per slot number.
            OptManager.SlotScan();
            Assert.Equal(OptType.ESPANSIONE_DAC_ADC_IMPCOUNT, OptManager.Instance.GetExpType(1));
            Assert.Equal(OptType.ESPANSIONE_12OUTPUT_8INPUT_406191, OptManager.Instance.GetExpType(2));
            // Slot 1 is marked for installation and slot 2 as present; UpdateRegistry then stores
            // slot 1's type, which GetRegType reads back.
            OptManager.Instance.SetStatus(1, SlotStatus.INSTALL);
            OptManager.Instance.SetStatus(2, SlotStatus.OK);
            Assert.True(OptManager.Instance.UpdateRegistry());
            Assert.Equal(OptType.ESPANSIONE_DAC_ADC_IMPCOUNT, OptManager.Instance.GetRegType(1));
            // The screen the Utility tab opens scans the slots and names the cards.
            using (var panel = new UIOptPanel())
                Assert.Equal("12 Output / 8 Input (406191)", Field<UILabel>(panel, "pLblMelmeto2").Text);
        }, @"Drivers\Builtin\Slot1", "Order", 1, @"Drivers\Builtin\Slot2", "Order", 2);
    }

    [Fact]
    public void SerialExpansionSwitchIsSavedAndReadBack()
    {
        WithKeys(() =>
        {
            using (var form = new OptManagerForm())
            {
                form.Show();
                // The switch and the save button are tapped through their hit tests; a new panel
                // then reads EnableSerialExp, created as 0, as switched on.
                Tap(Field<UISwitchButton>(Field<UIOptPanel>(form, "pPnlOpt"), "uiSwitchExp"));
                Tap(Field<UIButton>(form, "pBtnSave"));
            }
            using (var panel = new UIOptPanel())
                Assert.True(panel.SerialExpansion);
        }, @"Software\Toradex\", "EnableSerialExp", 0);
    }

    [Fact]
    public void LockingClosesTheServicesAndUnlockingNeedsTheKey()
    {
        WithKeys(() =>
        {
            Assert.True(ProcessManager.IsDeviceUnlocked());
            // Locking makes IsDeviceUnlocked false and writes _explorer.exe as Launch50.
            ProcessManager.AccessManager(false);
            Assert.False(ProcessManager.IsDeviceUnlocked());
            Assert.Equal("_explorer.exe", Registry.LocalMachine.OpenSubKey("init").GetValue("Launch50"));
            // Without a valid key the unlock form rejects 12345 with msg_KeyNoValid.
            using (var key = new KeyForm("Unlock Device", 51))
                Assert.Equal(new[] { Text("msg_KeyNoValid") }, Popups(() => Assert.False((bool)Call(key, "Accept", "12345"))));
            // Unlocking drops the stored activation keys.
            Directory.CreateDirectory("/FlashDisk/Private/Keys");
            File.WriteAllText("/FlashDisk/Private/Keys/1234.key", "");
            // Unlocking again makes the device unlocked and leaves the Keys folder empty.
            ProcessManager.AccessManager(true);
            Assert.True(ProcessManager.IsDeviceUnlocked());
            Assert.Empty(Directory.GetFiles("/FlashDisk/Private/Keys"));
        }, Unlocked.Concat(new object[] { "init", "Launch97", "VSDebugger.exe" }).ToArray());
    }

    [Fact]
    public void ActivationCodesAreShownButNoKeyIsAccepted()
    {
        // The program number and version of the device's build.xml, as the activation screen gets them.
        string code, version;
        // CheckActivation returns false and gives out the program code, 1234 here, and its
        // version.
        Assert.False(SoftwareProtection.CheckActivation(out code, out version, false));
        Assert.Equal("1234", code);
        using (var form = new PublicCodeForm(code, version))
        {
            // The form's label contains the public code computed from the program code; an
            // invented key is rejected and KeyValid stays false.
            Assert.Contains(SoftwareProtection.GetPublicCode(code), Field<UILabel>(form, "lblInfos").Text);
            Assert.Equal(new[] { Text("msg_KeyNoValid") }, Popups(() => Assert.False((bool)Call(form, "Accept", "99999"))));
            Assert.False(form.KeyValid);
        }
        // QRCodeKeyForm is not public, so it is created by name; its Load handler, called
        // directly, builds a QR image 250 pixels wide.
        using (var form = (Form)Activator.CreateInstance(typeof(SoftwareProtection).Assembly.GetType("Start.QRCodeKeyForm"), code, "1.0.0.0"))
        {
            Call(form, "QRCodeKeyForm_Load", null, EventArgs.Empty);
            Assert.Equal(250, Field<UIImage>(form, "imgQRCode").Image.Width);
        }
    }

    [Fact]
    public void EvdelixArchiveIsDeletedAfterConfirmation()
    {
        Directory.CreateDirectory("/FlashDisk/Metro/EVDELIX");
        WithKeys(() =>
        {
            using (var menu = new MainForm())
            {
                // Answered Cancel, the warning leaves the folder; answered Yes, the warning and
                // then Del_Ok are shown and the folder is gone.
                Popups(() => Call(menu, "uiClearEVDELIX_Click", null, null), DialogResult.Cancel);
                Assert.True(Directory.Exists("/FlashDisk/Metro/EVDELIX"));
                Assert.Equal(new[] { Text("Del_EVDELIX_Warning"), Text("Del_Ok") }, Popups(() => Call(menu, "uiClearEVDELIX_Click", null, null), DialogResult.Yes));
                Assert.False(Directory.Exists("/FlashDisk/Metro/EVDELIX"));
            }
        }, Unlocked);
    }

    [Fact]
    public void FactoryResetDeletesTheConfigurationFolders()
    {
        string[] folders = { "NativeFramework/Config", "ManagedFramework/Config", "ManagedFramework/DBStore" };
        // Each folder that exists is moved aside to .saved and an empty one is made, so the reset
        // has something to delete.
        foreach (string f in folders)
            Sh("cd /FlashDisk/Public && (test -d " + f + " && mv " + f + " " + f + ".saved; mkdir -p " + f + ")");
        try
        {
            UpdateManager.DeleteConfigurationFolders();
            Assert.All(folders, f => Assert.False(Directory.Exists("/FlashDisk/Public/" + f)));
        }
        finally
        {
            // Whatever is left is removed and a .saved folder moved back; the trailing true keeps
            // the command's status at 0 when none was saved.
            foreach (string f in folders)
                Sh("cd /FlashDisk/Public && rm -rf " + f + " && (test -d " + f + ".saved && mv " + f + ".saved " + f + "; true)");
        }
    }

    [Fact]
    public void VncAndDeviceToolsAreStarted()
    {
        // The old tools log is removed so only lines of this run are counted.
        File.Delete("/FlashDisk/Tools/tools.log");
        // Without vnc.txt no password is written; with it the registry gets an 8-byte Password
        // value.
        Assert.False(VncManager.WriteVNCPassword());
        File.WriteAllText("/FlashDisk/Private/vnc.txt", "1234");
        try
        {
            Assert.True(VncManager.WriteVNCPassword());
            Assert.Equal(8, ((byte[])Registry.LocalMachine.OpenSubKey(@"Software\ORL\WinVNC3").GetValue("Password")).Length);
            ProcessManager.startVNC();
            ProcessManager.startDebugLogger();
            ProcessManager.startUpdateBSP();
            // The BSP update leaves an empty last line in update.log.
            Assert.Equal("", File.ReadAllLines("/windows/update.log").Last());
            // The two tools write their names to tools.log on their own, so the test waits up to
            // 50 × 100 ms for two lines and sorts them, since either may come first.
            for (int i = 0; i < 50 && (!File.Exists("/FlashDisk/Tools/tools.log") || File.ReadAllLines("/FlashDisk/Tools/tools.log").Length < 2); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(new[] { "DbgMsgLogger_CE5to7_1.3.exe", "WINVNC.exe" }, File.ReadAllLines("/FlashDisk/Tools/tools.log").Select(l => l.Trim()).OrderBy(l => l));
        }
        finally
        {
            File.Delete("/FlashDisk/Private/vnc.txt");
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\ORL", false);
        }
    }

    [Fact]
    public void BspPatchRunsOnlyWithItsChecksum()
    {
        // The patch: a program of this build (StartUpdater, which ends at once without an argument).
        byte[] patch = File.ReadAllBytes("/FlashDisk/Public/Utility/StartUpdater.exe");
        // The expected checksum is the MD5 of the patch as 32 lowercase hex digits; the loop tries
        // a wrong checksum first, then this one.
        string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(patch).Select(b => b.ToString("x2")));
        foreach (string checksum in new[] { "0000", md5 })
        {
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("patch.exe", patch);
                zip.AddEntry("checksum.txt", checksum);
                // The archive goes to \FlashDisk\Extern\0patch.zip, where the start-up form's Next
                // button finds it; it is deleted after each pass.
                zip.Save("/FlashDisk/Extern/0patch.zip");
            }
            try
            {
                using (var form = new DeviceStartUpForm())
                {
                    Call(form, "pBtnNext_Click", null, null);
                    string message = Field<UIMessagePanel>(form, "pPnlMsg").Message;
                    // A wrong checksum gives Startup_err followed by Checksum_err, a matching one
                    // Startup_complete.
                    Assert.Equal(checksum == md5 ? Text("Startup_complete") : Text("Startup_err") + Text("Checksum_err"), message);
                }
            }
            finally { File.Delete("/FlashDisk/Extern/0patch.zip"); }
        }
    }
}
