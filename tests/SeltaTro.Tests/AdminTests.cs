/*
 * Drives the SeltaTro admin screens through the shared Selta fixture. selta.OnDialog sees each
 * dialog as it opens and returns a result to close it, or null to leave it open. selta.Ui runs
 * code on the UI thread, and Finger taps screen points. The tests open the admin dialog from the
 * logo and a password, type a value into the mail page, open and save every panel page, and check
 * the traffic-light page's per-scale characters. The constructor resets the fixture so that each
 * test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Utility;
using zendalia.Panels;
using Xunit;

/// <summary>The admin dialog, opened from the main screen's logo held down and the password.</summary>
[Collection("Selta")]
public class AdminTests
{
    readonly Selta selta;

    public AdminTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
    }

    /// <summary>Holds the logo, then types the password on the password box's keypad and presses ENTER.</summary>
    List<string> Open(string password, int seconds = 10)
    {
        // pages stays null unless a dialog other than the password box opens, so a wrong password
        // makes Open return null once the wait ends.
        List<string> pages = null;
        PasswordDialog box = null;
        selta.OnDialog = f =>
        {
            // The password box is left open for its keypad; any other dialog is taken as the admin
            // dialog, its gallery captions are read, and it is cancelled.
            if (f is PasswordDialog) { box = (PasswordDialog)f; return null; }
            pages = ((GalleryControl)Selta.Field(f, "galleryControl1")).Items.ConvertAll(i => i.Caption);
            return DialogResult.Cancel;
        };
        LogoButton logo = (LogoButton)Selta.Field(ucMain.Instance, "logoButton1");
        System.Drawing.Point centre = System.Drawing.Point.Empty;
        // PointToScreen touches the control, so the point is taken on the UI thread; the tap with
        // 3500 gives the held press on the logo.
        selta.Ui(() => centre = logo.PointToScreen(new System.Drawing.Point(logo.Width / 2, logo.Height / 2)));
        Finger.Tap(centre, 3500);
        Selta.WaitFor(() => box != null);
        CustomKeyboard keypad = (CustomKeyboard)Selta.Field(box, "customKeyboard1");
        Assert.True(Finger.Inked(Finger.Key(selta, keypad, "4")));
        // A wrong digit, CLEAR (the box is emptied), then the password.
        foreach (char key in "9C" + password + "\r")
            Finger.Tap(Finger.Key(selta, keypad, key == '\r' ? "ENTER" : key == 'C' ? "CLEAR" : key.ToString()));
        // The default wait is 10 s; the wrong-password case passes 5 to keep the test short.
        Selta.WaitFor(() => pages != null, seconds);
        return pages;
    }

    [Fact]
    public void LogoAndPassword_OpenThePagesOfThatLevel()
    {
        // The Tech password sees hardware pages such as Ports and Backup, the User password sees
        // Export but not Ports, and 0000 matches neither, so no page list is returned.
        LocalSettings.WriteString("Passwords", "Tech", "4711");
        LocalSettings.WriteString("Passwords", "User", "1234");
        List<string> tech = Open("4711");
        Assert.Contains("Ports", tech);
        Assert.Contains("Card Reader", tech);
        Assert.Contains("Photo Eyes", tech);
        Assert.Contains("Backup", tech);
        List<string> user = Open("1234");
        Assert.Contains("Export", user);
        Assert.DoesNotContain("Ports", user);
        Assert.Null(Open("0000", 5));
    }

    /// <summary>E-Mail / Server: a tap on the Server field opens its prompt above the page; its keys type the value.</summary>
    [Fact]
    public void MailServerPage_TakesTheServerTypedOnItsPrompt()
    {
        Form page = null;
        selta.OnDialog = f => { page = f; return null; };
        AdminPageItem mail = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Reports" && i.Caption == "Mail");
        // BeginInvoke posts ShowPanel so that Ui returns while the page stays open; the page is
        // caught by OnDialog and left open.
        selta.Ui(() => selta.Host.BeginInvoke((Action)(() => PopupDlg.ShowPanel(mail.PageType))));
        Selta.WaitFor(() => page != null);
        Button server = null;
        System.Drawing.Point centre = System.Drawing.Point.Empty;
        selta.Ui(() =>
        {
            // The first Button on the page's editor is taken as the Server field.
            server = ((Control)Selta.Field(page, "editor")).Controls.OfType<Button>().First();
            centre = server.PointToScreen(new System.Drawing.Point(server.Width / 2, server.Height / 2));
        });
        Finger.Tap(centre);
        foreach (string key in new[] { "A", "B", "ENTER" })
            Finger.Tap(Finger.Key(selta, SequenceTests.Keypad(), key));
        string text = null;
        selta.Ui(() => text = server.Text);
        // The page is answered Cancel, and the test waits until it is hidden so that the next test
        // does not start with it open.
        selta.OnDialog = f => DialogResult.Cancel;
        Selta.WaitFor(() => !page.Visible);
        Assert.Equal("AB", text);
    }

    [Fact]
    public void EveryPanelPage_OpensAndSaves()
    {
        List<string> failed = new List<string>();
        selta.OnDialog = f =>
        {
            // Prompts opened by a page are cancelled; the page itself has its editor saved and is
            // closed with OK.
            if (!(f is PopupDlg)) return DialogResult.Cancel;
            ((PopupPanel)Selta.Field(f, "editor")).Save();
            return DialogResult.OK;
        };
        foreach (AdminPageItem page in AdminDialog.RegisteredPanels.FindAll(i => i.Action == AdminPageItem.ItemType.ShowPanel))
        {
            selta.Errors.Clear();
            DialogResult result = DialogResult.None;
            // Exceptions are caught inside Ui so that one failing page does not stop the loop;
            // each failure is listed with its messages, and the single assert reports all of them.
            selta.Ui(() => { try { result = PopupDlg.ShowPanel(page.PageType); } catch (Exception e) { selta.Errors.Add(e.Message); } });
            if (result != DialogResult.OK || selta.Errors.Count > 0) failed.Add(page.Caption + ": " + string.Join(" / ", selta.Errors));
        }
        Assert.Empty(failed);
    }

    /// <summary>
    /// Hardware / Traffic Light: scale B is picked (then the scale button is pressed again and its
    /// choice cancelled) before Save: the page shows and saves B's characters, and A keeps its own.
    /// </summary>
    [Fact]
    public void TrafficLightPage_KeepsEachScalesCharacters()
    {
        // The config selects A, and each scale has distinct characters, so a write to the wrong
        // scale would show.
        LocalSettings.WriteString("TrafficLight", "Scale", "A");
        LocalSettings.WriteString("A", "RED", "ra");
        LocalSettings.WriteString("A", "GREEN", "ga");
        LocalSettings.WriteString("B", "RED", "rb");
        LocalSettings.WriteString("B", "GREEN", "gb");
        Form page = null;
        selta.OnDialog = f => { if (f is PopupDlg) page = f; return null; };
        selta.Ui(() => selta.Host.BeginInvoke((Action)(() => PopupDlg.ShowPanel(typeof(SeltaTro.Scales.ucTrafficLight)))));
        Selta.WaitFor(() => page != null);
        Control editor = (Control)Selta.Field(page, "editor");
        Button scale = (Button)Selta.Field(editor, "btnScale");
        string shown = null;
        bool pressed = false;
        // Cancels the scale choice that the button press opens, so the text set to B stays.
        selta.Answer = f => DialogResult.Cancel;
        try
        {
            selta.Ui(() => scale.Text = "B");
            selta.Ui(() => selta.Host.BeginInvoke((Action)(() =>
            {
                // The private click handler is called by reflection in a posted call; pressed is
                // set only after it returns, which the wait below relies on.
                editor.GetType().GetMethod("btnScale_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { scale, EventArgs.Empty });
                pressed = true;
            })));
            Selta.WaitFor(() => pressed, 10);
            selta.Ui(() => { shown = ((Button)Selta.Field(editor, "btnRed")).Text; ((PopupPanel)editor).Save(); });
        }
        finally
        {
            // Closes the page and puts TrafficLight/Scale back to A even when a step above throws.
            selta.OnDialog = f => DialogResult.Cancel;
            Selta.WaitFor(() => !page.Visible);
            LocalSettings.WriteString("TrafficLight", "Scale", "A");
        }
        Assert.True(pressed);
        // The page showed B's red character, Save wrote B's values, and A's values are unchanged.
        Assert.Equal("rb", shown);
        Assert.Equal("rb", LocalSettings.ReadString("B", "RED", "r"));
        Assert.Equal("gb", LocalSettings.ReadString("B", "GREEN", "g"));
        Assert.Equal("ra", LocalSettings.ReadString("A", "RED", "r"));
        Assert.Equal("ga", LocalSettings.ReadString("A", "GREEN", "g"));
    }
}
