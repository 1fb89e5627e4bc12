/*
 * Drives the e-mail plugin against an SmtpListener on a free loopback port, asserting what the
 * listener recorded. The constructor points the shared service configuration at that listener.
 * Each test then sends mail through Manager or through the test and settings screens. Modal
 * dialogs are handled from the message loop with Ui.OnNextForm. Dispose stops the listener and any
 * dialog watcher a test left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdvUIControls;
using EMail.Client;
using Xunit;

public class EMailTests : IDisposable
{
    readonly SmtpListener smtp = new SmtpListener();
    readonly string attachment = System.IO.Path.GetTempFileName();

    public EMailTests()
    {
        // Errors the code shows go to the log file only (in this process).
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
        // This is the shared config on Service.Instance, so these settings apply to every send in
        // the test.
        var c = Service.Instance.Config;
        c.param_Host = "127.0.0.1";
        c.param_Port = smtp.Port;
        c.param_FromMail = "terminal@example.com";
        c.param_FromName = "Terminal";
        c.param_Security = "None";
        File.WriteAllText(attachment, "Code;Weight\n1;100\n");
    }

    public void Dispose()
    {
        smtp.Dispose();
        File.Delete(attachment);
        Ui.Reset();
    }

    [Fact]
    public void SendEmail_DeliversToEveryValidRecipientWithTheAttachment()
    {
        // Only the valid addresses and the existing file should go through. The malformed address
        // and the missing CSV are dropped, yet the send still reports success.
        Assert.True(Manager.SendEmail(new List<string> { "a@example.com", "not an address" }, new List<string> { "c@example.com" },
            new List<string> { "b@example.com" }, "Weighings", "See attached", new List<string> { attachment, "/nonexistent/x.csv" }));
        // The listener records RCPT lines in arrival order, so the recipients must come in the
        // order of the three lists.
        Assert.Equal(new[] { "a@example.com", "c@example.com", "b@example.com" }, smtp.Rcpt);
        Assert.Contains("Subject: Weighings", smtp.Data);
        Assert.Contains("From: Terminal <terminal@example.com>", smtp.Data);
        Assert.Contains(System.IO.Path.GetFileName(attachment), smtp.Data);
        Assert.DoesNotContain("x.csv", smtp.Data);
    }

    [Fact]
    public void SendEmail_FalseWithoutRecipientsOrWhenTheServerRefuses()
    {
        Assert.False(Manager.SendEmail(new List<string>(), null, null, "s", "t"));
        Assert.Null(smtp.Data);
        // Refuse makes the listener answer 550 to that RCPT. With the only recipient refused, the
        // send reports false and DATA is never reached.
        smtp.Refuse = "a@example.com";
        Assert.False(Manager.SendEmail(new List<string> { "a@example.com" }, null, null, "s", "t"));
        Assert.Null(smtp.Data);
    }

    [Fact]
    public void SendEmail_KeepsARecipientWithALongDomainEnding()
    {
        // A domain ending longer than two or three letters must still pass the address check.
        Assert.True(Manager.SendEmail(new List<string> { "office@weighbridge.company" }, null, null, "s", "t"));
        Assert.Equal(new[] { "office@weighbridge.company" }, smtp.Rcpt);
    }

    [Fact]
    public void TestForm_SendsToTheListedAddressesAndShowsTheResult()
    {
        string shown = null;
        // Once the test screen opens, this fills the To box, arms a second watcher for the result
        // box and presses send. The second watcher reads the labels, closes the box and closes the
        // test screen, which lets ShowEmailTestForm return.
        Ui.OnNextForm(f =>
        {
            Ui.Find<AdvUITextBox>(f).First(b => b.Name == "pTxtMailTo").Text = "x@example.com;y@example.com";
            Ui.OnNextForm(box => { shown = string.Join("|", Ui.Find<Renvaren.UIElements.UILabel>(box).Select(l => l.Text)); box.Close(); Press(f, "uiButtonClose"); });
            Press(f, "pBtnMail");
        });
        EMail.Test.EmailTestForm.ShowEmailTestForm();
        Assert.Equal(new[] { "x@example.com", "y@example.com" }, smtp.Rcpt);
        Assert.Contains("Successfully sent", shown);
    }

    [Fact]
    public void SettingsScreen_PutsBackAReservedPort_SavesTheServer()
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        EMail.Configuration.EmailForm.ShowEmailConfigurationForm();
        // The screen is shown without blocking, so it is found as the newest open form.
        var f = Application.OpenForms.Cast<Form>().Last(o => !before.Contains(o));
        var boxes = Ui.Find<AdvUITextBox>(f).ToDictionary(b => b.Name);
        string shown = null;
        Ui.OnNextForm(box => { shown = string.Join("|", Ui.Find<Renvaren.UIElements.UILabel>(box).Select(l => l.Text)); box.Close(); });
        // Moving focus off the port box makes the screen check it. The reserved port 8080 brings
        // up a message box, which the watcher reads and closes, and the box gets a different value
        // back.
        boxes["pTxtPort"].Focus();
        boxes["pTxtPort"].Text = "8080";
        boxes["pTxtHost"].Focus();
        Ui.WaitFor(() => shown != null);
        Assert.NotEqual("8080", boxes["pTxtPort"].Text);
        boxes["pTxtHost"].Text = "mail.example.com";
        Ui.Find<AdvUIComboBox>(f).Single().SelectedItem = "STARTTLS";
        Press(f, "pBtnSave");
        Assert.False(f.Visible);
        var cmd = DBLib.DispatcherManager.Instance["emailconfig"].CreateCommand();
        cmd.CommandText = "SELECT param_Host || ' ' || param_Security FROM ConfigEmailClient";
        Assert.Equal("mail.example.com STARTTLS", cmd.ExecuteScalar());
        DBLib.DispatcherManager.Instance["emailconfig"].Close(cmd);
    }

    [Fact]
    public void SettingsScreen_AFingerDragScrollsTheSecurityRowIntoView()
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        EMail.Configuration.EmailForm.ShowEmailConfigurationForm();
        var f = Application.OpenForms.Cast<Form>().Last(o => !before.Contains(o));
        var panel = Ui.Find<Renvaren.UIElements.UIUserPanel>(f).Single(p => p.Name == "pPnlEmail");
        var combo = Ui.Find<AdvUIComboBox>(f).Single();
        bool tapped = false;
        combo.Click += (s, e) => { tapped = true; combo.Enabled = false; };   // disabled, it opens no (modal) list
        // Dragging from 80% to 20% of the panel's height scrolls it down, so the last row lands
        // near the panel's bottom edge.
        Ui.Drag(panel, 0.8, 0.2);
        Assert.InRange(Ui.Bounds(panel).Bottom - Ui.Bounds(combo).Bottom, 0, 10);   // the last row at the foot of the view
        Ui.Tap(combo);
        Assert.True(tapped);
        f.Close();
    }

    static void Press(Form f, string name) { Ui.Find<AdvUIButton>(f).First(b => b.Name == name).PerformClick(); }
}
