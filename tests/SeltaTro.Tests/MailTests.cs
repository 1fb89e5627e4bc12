/*
 * Sends mail through a MailRelayStandIn listening on a fixed local port. The constructor points
 * the SMTP settings at it and Dispose stops it. Going by the asserts, each entry in its static
 * Sent list reads "from>to|subject|body|attachment". One test calls ScaleManager.SendMail
 * directly. The others run the Reports/Send admin item, whose dialogs are answered through the
 * fixture's OnDialog and Answer hooks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Template.Admin;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;
using Xunit;

/// <summary>E-mail through the mail relay (stood in on this machine): a report sent as an attachment.</summary>
[Collection("Selta")]
public class MailTests : IDisposable
{
    readonly Selta selta;
    readonly MailRelayStandIn relay;
    /// <summary>
    /// The port is fixed, and the relay is made per test and disposed after it, so two tests never
    /// hold it at once.
    /// </summary>
    const int Port = 18196;

    public MailTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
        relay = new MailRelayStandIn(Port);
        LocalSettings.WriteString("SMTP", "SERVER", "127.0.0.1");
        LocalSettings.WriteInt("SMTP", "PORT", Port);
        LocalSettings.WriteString("SMTP", "USER", MailRelayStandIn.User);
        LocalSettings.WriteString("SMTP", "PASSWORD", MailRelayStandIn.Password);
        // Sent is static and outlives each relay, so it is cleared under a lock on the list before
        // each test.
        lock (MailRelayStandIn.Sent) MailRelayStandIn.Sent.Clear();
    }

    public void Dispose()
    {
        relay.Dispose();
    }

    [Fact]
    public void SendMail_GoesThroughTheRelay()
    {
        // Two addresses separated by ';' go out as one message. The record ends with an empty
        // attachment part.
        Assert.True(ScaleManager.SendMail("office@site.example;yard@site.example", "Paper Low", "The paper is low", null));
        Assert.Equal("scale@site.example>office@site.example;yard@site.example|Paper Low|The paper is low|", MailRelayStandIn.Sent[0]);
        LocalSettings.WriteString("SMTP", "PASSWORD", "wrong");
        // With a wrong password SendMail returns false and the relay records nothing, so Sent
        // still holds only the first message.
        Assert.False(ScaleManager.SendMail("office@site.example", "Paper Low", "The paper is low", null));
        Assert.Single(MailRelayStandIn.Sent);
    }

    [Fact]
    public void SendReport_AttachesTheCsv()
    {
        ZendaliaApplication.SetValue("MAIL_VAR", "HELLO");
        // Saving the variable stores it where the report's SQL reads from the Variables table.
        ZendaliaApplication.SaveValue("MAIL_VAR");
        string report = "MAILED" + Guid.NewGuid().ToString("N").Substring(0, 6);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Reports] ([Oid],[Name],[SQL]) VALUES (@Param1,@Param2,@Param3)",
            Guid.NewGuid(), report, "SELECT [Name],[Value] FROM [Variables] WHERE [Name]='MAIL_VAR'");
        selta.OnDialog = f => { ((ReportManager)Selta.Field(f, "editor")).Selected = report; return DialogResult.OK; };
        string message = null;
        // Two prompts reach this handler. When the keyboard is visible it is the address prompt
        // and gets an address; otherwise it is the final message, whose text is kept.
        selta.Answer = dialog =>
        {
            if (((Control)Selta.Field(dialog, "keyboard")).Visible)
                ((zendalia.Panels.ucKeyboard)Selta.Field(dialog, "keyboard")).Entry = "office@site.example";
            else
                message = ((Control)Selta.Field(dialog, "messageText")).Text;
            return DialogResult.OK;
        };
        AdminPageItem send = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Reports" && i.Caption == "Send");
        selta.Ui(() => send.DoCallback());
        Assert.Empty(selta.Errors);
        Assert.Equal("Report 'SELTATRO TEST' sent", message);
        string mail = MailRelayStandIn.Sent[0];
        // The subject is "SELTATRO TEST", and the attachment part starts with the report name
        // followed by a space.
        Assert.StartsWith("scale@site.example>office@site.example|SELTATRO TEST|See attached.|" + report + " ", mail);
        Assert.Contains("\"MAIL_VAR\",\"HELLO\"", mail);
        // The address typed is remembered under Email/SendTo.
        Assert.Equal("office@site.example", LocalSettings.ReadString("Email", "SendTo", ""));
    }

    [Fact]
    public void SendReport_CancelledAddress_SendsNothing()
    {
        // A stored SendTo prefills the prompt, so only the Cancel answer below can stop the mail.
        LocalSettings.WriteString("Email", "SendTo", "office@site.example");
        string report = "UNSENT" + Guid.NewGuid().ToString("N").Substring(0, 6);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Reports] ([Oid],[Name],[SQL]) VALUES (@Param1,@Param2,@Param3)",
            Guid.NewGuid(), report, "SELECT [Name] FROM [Variables]");
        selta.OnDialog = f => { ((ReportManager)Selta.Field(f, "editor")).Selected = report; return DialogResult.OK; };
        selta.Answer = dialog => DialogResult.Cancel;
        AdminPageItem send = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Reports" && i.Caption == "Send");
        selta.Ui(() => send.DoCallback());
        Assert.Empty(MailRelayStandIn.Sent);
    }
}
