using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AdvUIControls;
using EMail.Client;
using Xunit;

/// <summary>
/// A small SMTP server on 127.0.0.1 (one session): it keeps the recipients and the message, and refuses
/// the recipients named in Refuse.
/// </summary>
class SmtpListener : IDisposable
{
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly List<string> Rcpt = new List<string>();
    public string Data;
    public string Refuse = "";
    readonly Thread thread;

    public SmtpListener()
    {
        listener.Start();
        thread = new Thread(Serve) { IsBackground = true };
        thread.Start();
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    void Serve()
    {
        try
        {
            using (var client = listener.AcceptTcpClient())
            using (var r = new StreamReader(client.GetStream()))
            using (var w = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
            {
                w.WriteLine("220 localhost");
                for (string line; (line = r.ReadLine()) != null; )
                {
                    string cmd = line.Split(' ')[0].ToUpperInvariant();
                    if (cmd == "QUIT") { w.WriteLine("221 bye"); return; }
                    if (cmd == "RCPT" && Refuse != "" && line.Contains(Refuse)) { w.WriteLine("550 no such user"); continue; }
                    if (cmd == "RCPT") Rcpt.Add(line.Substring(line.IndexOf('<') + 1).TrimEnd('>'));
                    if (cmd != "DATA") { w.WriteLine("250 ok"); continue; }
                    w.WriteLine("354 go on");
                    var sb = new StringBuilder();
                    for (string l; (l = r.ReadLine()) != "."; ) sb.AppendLine(l);
                    Data = sb.ToString();
                    w.WriteLine("250 queued");
                }
            }
        }
        catch (Exception) { }
    }

    public void Dispose() { listener.Stop(); thread.Join(5000); }
}

public class EMailTests : IDisposable
{
    readonly SmtpListener smtp = new SmtpListener();
    readonly string attachment = System.IO.Path.GetTempFileName();

    public EMailTests()
    {
        // Errors the code shows go to the log file only (in this process).
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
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
        Assert.True(Manager.SendEmail(new List<string> { "a@example.com", "not an address" }, new List<string> { "c@example.com" },
            new List<string> { "b@example.com" }, "Weighings", "See attached", new List<string> { attachment, "/nonexistent/x.csv" }));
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
        smtp.Refuse = "a@example.com";
        Assert.False(Manager.SendEmail(new List<string> { "a@example.com" }, null, null, "s", "t"));
        Assert.Null(smtp.Data);
    }

    [Fact]
    public void TestForm_SendsToTheListedAddressesAndShowsTheResult()
    {
        string shown = null;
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

    static void Press(Form f, string name) { Ui.Find<AdvUIButton>(f).First(b => b.Name == name).PerformClick(); }
}
