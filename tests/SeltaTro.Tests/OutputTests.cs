/*
 * Covers output from sequences and from the Reports admin items. A PrinterStandIn accepts one TCP
 * connection and keeps every byte until the connection closes, so a printed ticket can be checked
 * as text. A bare listener plays a VKP80II answering a status request. Report tests insert
 * uniquely named rows into Reports, answer the admin dialogs through the fixture's OnDialog and
 * Answer hooks, and delete what they created in finally blocks. The design test clicks a real
 * on-screen button with Finger.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Template.Admin;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Utility;
using Xunit;

/// <summary>Tickets printed by a sequence to a network printer, and reports exported as CSV.</summary>
[Collection("Selta")]
public class OutputTests
{
    readonly Selta selta;

    public OutputTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
    }

    /// <summary>
    /// Six hex characters from a new Guid keep rows left by earlier runs from clashing by name.
    /// </summary>
    static string Unique(string name) { return name + Guid.NewGuid().ToString("N").Substring(0, 6); }

    /// <summary>A network printer on this machine: what one connection sends until it closes.</summary>
    sealed class PrinterStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port reads back from the bound endpoint.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly MemoryStream received = new MemoryStream();
        readonly Thread thread;
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public PrinterStandIn()
        {
            listener.Start();
            // One background connection is accepted and copied until the client closes. A
            // SocketException, such as the one raised when Stop ends a pending accept, is ignored.
            thread = new Thread(() =>
            {
                try
                {
                    using (TcpClient c = listener.AcceptTcpClient())
                        c.GetStream().CopyTo(received);
                }
                catch (SocketException) { }
            }) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Waits up to 5 seconds for the copy to finish, then returns whatever has arrived.
        /// </summary>
        public string Text { get { thread.Join(5000); return Encoding.ASCII.GetString(received.ToArray()); } }

        public void Dispose() { listener.Stop(); }
    }

    [Fact]
    public void Print_SendsTheTicketWithItsVariables()
    {
        using (PrinterStandIn printer = new PrinterStandIn())
        {
            LocalSettings.WriteInt("Printer", "Mode", 1);
            LocalSettings.WriteString("Printer", "Host", "127.0.0.1");
            LocalSettings.WriteInt("Printer", "Port", printer.Port);
            LocalSettings.WriteString("Printer", "Model", "Generic");
            LocalSettings.WriteInt("Ticket", "Copies", 1);
            string ticket = Unique("TICKET");
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Templates] ([Oid],[Name],[Template]) VALUES (@Param1,@Param2,@Param3)",
                Guid.NewGuid(), ticket, "TRUCK {VAR(TRUCK)}\r\nGROSS {VAR(W)}");
            // The ticket header (Ticket / Header in the admin dialog, whose text box ends lines with
            // this machine's newline) is printed above, on lines of its own.
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Templates] ([Oid],[Name],[Template]) VALUES (@Param1,@Param2,@Param3)", Guid.NewGuid(), "Header", "WEIGHBRIDGE" + Environment.NewLine + "SITE 7");
            string name = Unique("PRINT");
            // The sequence sets TRUCK, stores scale A's gross in W, then prints the template. Its
            // placeholders then read those two variables.
            selta.Sequence(name,
                new object[] { Actions.SetVar, "AB-123", "TRUCK" },
                new object[] { Actions.Gross, "A", "W" },
                new object[] { Actions.Print, ticket });
            try
            {
                ZendaliaApplication.ExecuteSequence(name);
            }
            finally
            {
                // Header is removed even on failure, since it would appear on every later ticket.
                ZendaliaApplication.Session.ExecSQL("DELETE FROM [Templates] WHERE [Name]=@Param1", "Header");
            }
            string text = printer.Text;
            // Each header and ticket line ends in a bare "\n", and a line holding a single space
            // separates the header from the template body.
            Assert.Contains("WEIGHBRIDGE\nSITE 7\n \nTRUCK AB-123\n", text);
            // The gross of scale A in this fixture is 20.
            Assert.Contains("GROSS 20", text);
        }
    }

    /// <summary>
    /// A VKP80II on the network asked for its status: it answers the full-status request with six
    /// bytes on its connection.
    /// </summary>
    [Fact]
    public void PrinterStatus_AsksTheVkp80ForItsFullStatus()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        SeltaTro.Serial.Printer printer = null;
        // The Printer object is constructed on the UI thread.
        selta.Ui(() => printer = new SeltaTro.Serial.Printer());
        printer.Mode = SeltaTro.Serial.UniPort.PortMode.TCP;
        printer.Host = "127.0.0.1";
        printer.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        printer.SelectPrinter("VKP80II");
        printer.Open();
        try
        {
            // The connection is accepted only after Open, so Open itself must connect.
            using (TcpClient c = listener.AcceptTcpClient())
            {
                Thread reply = new Thread(() =>
                {
                    byte[] request = new byte[3];
                    // Read may return fewer bytes than asked for, so the loop collects exactly
                    // three bytes. It gives up if the stream closes first.
                    for (int n = 0; n < 3; ) { int r = c.GetStream().Read(request, n, 3 - n); if (r <= 0) return; n += r; }
                    if (Encoding.ASCII.GetString(request) == "\x10\x04\x14")
                        c.GetStream().Write(new byte[] { 0x10, 0x0f, 0x04, 0, 0, 0 }, 0, 6);
                }) { IsBackground = true };
                reply.Start();
                // CheckStatus sends the request and reads the reply while the thread answers it.
                printer.CheckStatus();
                Assert.True(printer.Driver.IsOnline);
                Assert.True(printer.Driver.IsPaperLow);
                Assert.False(printer.Driver.IsPaperOut);
            }
        }
        finally
        {
            // Closing the printer and stopping the listener happen even if an assert fails.
            printer.Close();
            listener.Stop();
        }
    }

    [Fact]
    public void Report_ExportsItsRowsAsCsv()
    {
        ZendaliaApplication.SetValue("REPORT_VAR", "HELLO");
        ZendaliaApplication.SaveValue("REPORT_VAR");
        string report = Unique("DAILY");
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Reports] ([Oid],[Name],[SQL],[Filter]) VALUES (@Param1,@Param2,@Param3,@Param4)",
            Guid.NewGuid(), report, "SELECT [Name],[Value] FROM [Variables]", "[Name]='REPORT_VAR'");
        string usb = "/USB HD";
        // made records whether the folder was created here, so it is deleted only in that case.
        bool made = !Directory.Exists(usb);
        Directory.CreateDirectory(usb);
        try
        {
            // Reports / Export in the admin dialog: the report is chosen in the report list.
            selta.OnDialog = f =>
            {
                ReportManager list = (ReportManager)Selta.Field(f, "editor");
                list.Selected = report;
                return DialogResult.OK;
            };
            string message = null;
            selta.Answer = dialog => { message = ((Control)Selta.Field(dialog, "messageText")).Text; return DialogResult.OK; };
            AdminPageItem export = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Reports" && i.Caption == "Export");
            selta.Ui(() => export.DoCallback());
            // The file name is the report name, a space, then more text and .csv. Exactly one such
            // file is expected, and the fixture's errors serve as the failure message.
            string[] files = Directory.GetFiles(usb, report + " *.csv");
            Assert.True(files.Length == 1, string.Join(" / ", selta.Errors));
            string csv = File.ReadAllText(files[0]);
            File.Delete(files[0]);
            Assert.Contains("REPORT_VAR", csv);
            Assert.Contains("HELLO", csv);
            Assert.Equal("Export complete.", message);
            Assert.Empty(selta.Errors);

            // With a filter that matches nothing, a second export must fail with the no-data
            // error.
            ZendaliaApplication.Session.ExecSQL("UPDATE [Reports] SET [Filter]=@Param1 WHERE [Name]=@Param2", "[Name]='NOTHING'", report);
            selta.Ui(() => export.DoCallback());
            Assert.Equal("No data is ready to export", selta.Errors[0]);
        }
        finally
        {
            // Every file starting with the report name is deleted, whether or not the asserts
            // passed.
            foreach (string f in Directory.GetFiles(usb, report + "*")) File.Delete(f);
            if (made) Directory.Delete(usb);
        }
    }

    /// <summary>Reports / Design: a report renamed to another report's name is refused, so both stay.</summary>
    [Fact]
    public void ReportDesign_KeepsReportNamesApart()
    {
        string first = Unique("FIRST"), second = Unique("SECOND");
        foreach (string name in new[] { first, second })
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Reports] ([Oid],[Name],[SQL],[Table]) VALUES (@Param1,@Param2,@Param3,@Param4)",
                Guid.NewGuid(), name, "SELECT [Name] FROM [Variables]", Guid.Empty);
        try
        {
            Form list = null;
            selta.OnDialog = f =>
            {
                // The first form seen is the report list and is kept. It and any later appearance
                // of it return null, while every other form is the editor, given the first
                // report's name and confirmed.
                if (list == null) { list = f; return null; }
                if (f == list) return null;
                ((ReportEditor)Selta.Field(f, "editor")).Report = first;
                return DialogResult.OK;
            };
            AdminPageItem design = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Reports" && i.Caption == "Design");
            // BeginInvoke queues the callback, so Ui returns while the list dialog stays open for
            // the steps below.
            selta.Ui(() => selta.Host.BeginInvoke((Action)(() => design.DoCallback())));
            Selta.WaitFor(() => list != null && list.Visible);
            // New windows open stepped down and right of the last: this one goes back on screen.
            selta.Ui(() => list.Location = System.Drawing.Point.Empty);
            // The pause gives the moved window time to redraw before the screen is hit-tested.
            System.Threading.Thread.Sleep(500);
            System.Drawing.Point centre = System.Drawing.Point.Empty;
            selta.Ui(() =>
            {
                // The second report is selected, and the screen centre of imageBox4 is taken for
                // the tap.
                ListBox names = (ListBox)Selta.Field(Selta.Field(list, "editor"), "listBox1");
                names.SelectedIndex = names.Items.IndexOf(second);
                Control edit = (Control)Selta.Field(Selta.Field(list, "editor"), "imageBox4");
                centre = edit.PointToScreen(new System.Drawing.Point(edit.Width / 2, edit.Height / 2));
            });
            // A real X tap goes to whatever window is on screen at that point.
            Finger.Tap(centre);
            // The test waits up to 10 for the refusal error.
            Selta.WaitFor(() => selta.Errors.Count > 0, 10);
            // From here every dialog is cancelled, and the test waits for the list to close.
            selta.OnDialog = f => DialogResult.Cancel;
            Selta.WaitFor(() => !list.Visible);
            Assert.Equal("A report named '" + first + "' already exists.", Assert.Single(selta.Errors));
            // Exactly one row for each name shows the rename was refused and neither report was
            // lost.
            Assert.Equal(1, ZendaliaApplication.Session.GetRecords("SELECT [Oid] FROM [Reports] WHERE [Name]=@Param1", first).Rows.Count);
            Assert.Equal(1, ZendaliaApplication.Session.GetRecords("SELECT [Oid] FROM [Reports] WHERE [Name]=@Param1", second).Rows.Count);
        }
        finally
        {
            // Both reports are deleted even if an assert fails.
            ZendaliaApplication.Session.ExecSQL("DELETE FROM [Reports] WHERE [Name]=@Param1 OR [Name]=@Param2", first, second);
        }
    }
}
