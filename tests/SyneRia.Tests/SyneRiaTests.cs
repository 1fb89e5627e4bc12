/*
 * Starts the SyneRia plugin from its start class, with its SQLite database deleted first and an
 * older database holding network printer Net0 placed beside it, then adds PDF printer Pdf1,
 * network printer Net1 and a two-line text layout. All of this is built once in the static
 * constructor and shared by every test, so the tests run one after another. The tests compose the
 * layout with each driver's ComposePrint and check what Initialize and Execute return. They also
 * call the private rendering of NetPrintComponent through reflection, writing a PDF to disk and a
 * page to a local TCP listener. Other tests cover mailing and uploading after a print,
 * configuration checks, the settings tables and the Print extension point.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using DBLib;
using ManagedFramework.Device.Printer;
using ManagedFramework.Plugin;
using PluginSyneRia.DBStore.PluginSyneRia;
using PrintCENET;
using SyneRia.NativePrinter;
using SyneRia.NativePrinter.Configuration;
using SyneRia.NativePrinter.HeaderText.Configuration;
using SyneRia.NativePrinter.FooterText.Configuration;
using SyneRia.HppclPrinter;
using SyneRia.PdfPrinter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// SyneRia as ManagedFramework starts it (the processor its manifest names), its database in the
/// configuration folder, with a PDF printer Pdf1 and a network printer Net1. No key of the PDF (38) or
/// network (35) printer service can be had here, so printing is refused: the tests of the rendering
/// begin behind that check, with the steps GeneratePrinting takes after it.
/// </summary>
public class SyneRiaTests
{
    /// <summary>
    /// The plugin's internal types (StartPlugin, NetPrintComponent, the configuration form) are
    /// reached through this assembly by name.
    /// </summary>
    static readonly Assembly SyneRia = typeof(PdfPrinterDriver).Assembly;
    /// <summary>
    /// Static field initializers run before the static constructor's body, so the plugin object
    /// already exists when the constructor calls Start.
    /// </summary>
    static readonly IPluginProcessor plugin = (IPluginProcessor)ManagedFramework.Utility.Reflection.Instance.CreateObject(SyneRia, "SyneRia.StartPlugin");
    static readonly string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "syneria-tests");
    /// <summary>
    /// The one data row every layout composition reads; its column names match the Name attributes
    /// used in the layouts.
    /// </summary>
    static readonly DataRow Setpoint;

    static SyneRiaTests()
    {
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
        // Removing the database makes Start build it again from nothing; backslashes become
        // slashes so the path works where '/' is the separator.
        File.Delete(EntityBase.SQLFullName.Replace('\\', '/'));
        // The database of the plugin's earlier version (SQL CE, whose stand-in keeps an SQLite file) with a network printer.
        string sdf = EntityBase.SQLFullName.Replace('\\', '/').Replace(".sqlite", ".sdf");
        // Both the old file and its _old.sdf copy are removed, so the _old.sdf the first test
        // finds can only have been made by Start.
        File.Delete(sdf);
        File.Delete(sdf.Replace(".sdf", "_old.sdf"));
        using (var old = new System.Data.SQLite.SQLiteConnection("Data Source=" + sdf))
        {
            old.Open();
            var command = old.CreateCommand();
            // One printer row, Net0, whose address the first test reads back from the new
            // repository to show that Start carried it over.
            command.CommandText = "CREATE TABLE ConfigNetPrinter(Instance NVARCHAR(50), param_IP NVARCHAR(15), param_Driver NVARCHAR(50), param_Color NVARCHAR(50), param_Port INT, param_PrintDriver NVARCHAR(100));"
                + "INSERT INTO ConfigNetPrinter VALUES ('Net0', '192.168.0.9', 'val_Zeb', 'val_Mono', 9100, 'Default')";
            command.ExecuteNonQuery();
        }
        // An empty folder lets the PDF test assert that no *.pdf file appeared.
        if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
        Directory.CreateDirectory(Folder);
        // Start has to come after the old database is written and before the repositories' Create
        // calls, which need the tables it makes.
        plugin.Start();
        new ConfigPdfRepository().Create("Pdf1", "ticket", Folder, false, null, null, null, false, null, null, false, null, 0, null);
        // Net1 is the printer of every HppclPrinterDriver test; its port 9100 is what the
        // configuration test restores.
        new ConfigNetPrinterRepository().Create("Net1", "127.0.0.1", "val_HPPCL5", "val_Mono", 9100, null);
        // A layout of two lines (laid out in the custom layouts folder, which the host's start makes, under a
        // lower-case name as the manager keeps it).
        Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder);
        // Each Command is a DoubleField joined by a single space: Instance with Threshold on the
        // first line, param_ScaleAlias with param_OutputNumber on the second.
        File.WriteAllText(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder.Replace('\\', '/') + "/syneria-tests.xml", "<Layout Name=\"Tests\"><PrintModel Name=\"\" Type=\"Text\" Paper=\"Ticket\" Orientation=\"Portrait\" /><CommandsList>"
            + "<Command><DoubleField Separator=\" \"><LeftField><LeftValue Name=\"Instance\" /></LeftField><RightField><RightValue Name=\"Threshold\" /></RightField></DoubleField></Command>"
            + "<Command><DoubleField Separator=\" \"><LeftField><LeftValue Name=\"param_ScaleAlias\" /></LeftField><RightField><RightValue Name=\"param_OutputNumber\" /></RightField></DoubleField></Command></CommandsList></Layout>");
        // The file name given here is also the key the layout is looked up by in Page.
        LayoutManager.Instance.LoadNewLayout("syneria-tests.xml");
        var table = new DataTable();
        foreach (string column in new[] { "Instance", "Threshold", "param_ScaleAlias", "param_OutputNumber" })
            table.Columns.Add(column);
        // With these values the network page is expected to read "Setpoint1 12.5" and then "A 2".
        Setpoint = table.Rows.Add("Setpoint1", "12.5", "A", "2");
    }

    static string Page(IPrinterDriver driver)
    {
        // Each command's ComposePrint output is joined into one string of XML fragments, such as
        // "<LeftField>Setpoint1</LeftField><RightField>12.5</RightField>"; it has no single root
        // element, which Render adds.
        return string.Concat(LayoutManager.Instance["syneria-tests.xml"].CommandList.SelectMany(c => driver.ComposePrint(c, Setpoint)));
    }

    /// <summary>What GeneratePrinting does once the service key has been found: set PrintCE up, parse the page, end the document.</summary>
    static void Render(string driver, string address, string file, string page)
    {
        Type type = SyneRia.GetType("SyneRia.NetPrintComponent");
        // The component is built from the driver name, address, colour mode and output file, the
        // same four values Render receives, with the colour mode fixed to mono.
        object component = Activator.CreateInstance(type, driver, address, "val_Mono", file);
        var print = new PrintCE();
        print.Init("");
        print.MeasureUnit = MeasureUnit.kMillimeters;
        // For the network case file is empty, so no PDF path is set.
        print.PDFFile = file;
        // Only a network render writes the "host:port" address, as SelPath under the print
        // library's network-printer key.
        if (address != "")
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\IneSoft\PrintCE\NetPrinters", "SelPath", address);
        // The printer and port codes differ only between "PDF" and any other driver; the setup has
        // to succeed before StartDoc.
        Assert.True(print.SilentPrintSetup(IntPtr.Zero, new PrintInfo { printer = driver == "PDF" ? 9 : 19, port = driver == "PDF" ? 9 : 10, portrait = true }));
        print.StartDoc();
        print.StartPage();
        var document = new XmlDocument();
        // Wrapping the fragments in <root> gives LoadXml the one document element it needs.
        document.LoadXml("<root>" + page + "</root>");
        // The private instance method is invoked with the node reader, the print object and 0,
        // between StartPage and EndDoc, as the summary lays out.
        type.GetMethod("XmlBodyParser", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(component, new object[] { new XmlNodeReader(document), print, 0 });
        print.EndDoc();
    }

    [Fact]
    public void Start_MakesTheDatabase_TakesTheOldOnesPrinters_RegistersBothServices_NoPrinterWithoutTheirKeys()
    {
        // The _old.sdf copy exists only if Start made it, since the constructor deleted it
        // beforehand.
        Assert.True(File.Exists(EntityBase.SQLFullName.Replace('\\', '/').Replace(".sqlite", "_old.sdf")));
        Assert.Equal("192.168.0.9", new ConfigNetPrinterRepository().SelectByInstance("Net0")[0].param_IP);
        var services = ManagedFramework.KeyManager.KeyManager.Instance.ServiceList;
        Assert.Contains(services, s => s.Name == "PDF_Printer" && s.Code == 38);
        Assert.Contains(services, s => s.Name == "NET_Printer" && s.Code == 35);
        // Both services are registered, but without their keys neither the PDF printer nor the
        // carried-over network printer appears among the local aliases.
        Assert.DoesNotContain("Pdf1", PrinterService.Instance.GetLocalAliasList());
        Assert.DoesNotContain("Net0", PrinterService.Instance.GetLocalAliasList());
    }

    [Fact]
    public void PdfPrinter_ComposesTheLayout_PrintIsRefusedWithoutKey38()
    {
        var driver = new PdfPrinterDriver("Printer", "Pdf1");
        // An instance with no configuration row gives NO_PRINTER for the PDF driver, while the
        // network driver gives CONFIGURATION_ERROR.
        Assert.Equal(PrinterCheckType.NO_PRINTER, new PdfPrinterDriver("Printer", "Nothing").Initialize());
        Assert.Equal(PrinterCheckType.OK, driver.Initialize());
        string page = Page(driver);
        Assert.Contains("<LeftField>Setpoint1</LeftField><RightField>12.5</RightField>", page);
        // Composition works without the key, but Execute is refused, and the empty folder shows
        // that nothing was written.
        Assert.Equal(PrinterCheckType.GENERIC_ERROR, driver.Execute(page));
        Assert.Empty(Directory.GetFiles(Folder, "*.pdf"));
    }

    [Fact]
    public void Rendering_WritesThePdfFile_AndSendsThePageToTheNetworkPrinter()
    {
        string page = Page(new PdfPrinterDriver("Printer", "Pdf1"));
        string file = System.IO.Path.Combine(Folder, "render.pdf");
        Render("PDF", "", file, page);
        // EndDoc has returned, so the file can be opened; one page is expected for the two-line
        // layout.
        Assert.Equal(1, PdfSharp.Pdf.IO.PdfReader.Open(file, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);

        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for the
        // address.
        var printer = new TcpListener(IPAddress.Loopback, 0);
        printer.Start();
        // The continuation reads the stream until the client closes it, so the result holds the
        // whole page the library sent.
        var received = printer.AcceptTcpClientAsync().ContinueWith(t => new StreamReader(t.Result.GetStream()).ReadToEnd());
        Render("val_HPPCL5", "127.0.0.1:" + ((IPEndPoint)printer.LocalEndpoint).Port, "", page);
        // Waits at most 10000 ms for the connection and the complete read.
        Assert.True(received.Wait(10000));
        printer.Stop();
        // One or more spaces between the values and CRLF line ends let the match ignore how wide
        // the fields are padded.
        Assert.Matches(@"Setpoint1 +12\.5\r\nA +2\r\n", received.Result);
    }

    [Fact]
    public void AfterThePrint_TheFileIsMailedAndUploaded_SentFilesAreDeletedAfterTheirDays()
    {
        using (var smtp = new SmtpListener())
        using (var ftp = new FtpListener())
        {
            // Mail goes to the local SMTP listener without transport security.
            var mail = EMail.Client.Service.Instance.Config;
            mail.param_Host = "127.0.0.1";
            mail.param_Port = smtp.Port;
            mail.param_FromMail = "terminal@example.com";
            mail.param_Security = "None";
            FtpClient.Config.Manager.Save(new FtpClient.Config.Config { Host = "127.0.0.1", Port = ftp.Port, UserName = "weigh", Password = "secret", Protocol = "FTP" });
            // The upload folder "in" is made under the FTP listener's root beforehand; Pdf2 is
            // configured with that folder name.
            Directory.CreateDirectory(ftp.Root + "/in");
            // Pdf2 differs from Pdf1 in the values the assertions below check: a mail recipient,
            // the remote folder "in", and a count of 3 that matches the record dated three days
            // back.
            new ConfigPdfRepository().Create("Pdf2", "mailed", Folder, false, "office@example.com", null, null, true, "Ticket", "", true, "in", 3, null);
            var files = new ConfigTxPdfFileRepository();
            string old = System.IO.Path.Combine(Folder, "old.pdf"), printed = System.IO.Path.Combine(Folder, "mailed.pdf");
            File.WriteAllText(old, "%PDF");
            File.WriteAllText(printed, "%PDF");
            // A record for an already sent file dated three days ago; the test expects it and its
            // file to be gone after the print.
            files.Create(old, DateTime.Today.AddDays(-3).ToShortDateString(), true, true);

            var driver = new PdfPrinterDriver("Printer", "Pdf2");
            driver.Initialize();
            // Print itself is refused without the key, so the private field is set to the file a
            // print would have produced.
            typeof(PdfPrinterDriver).GetField("pFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(driver, printed);   // as its print made it
            Assert.Equal(PrinterCheckType.OK, driver.ToEndPrint());

            Assert.Equal(new[] { "office@example.com" }, smtp.Rcpt);
            Assert.Contains("mailed.pdf", smtp.Data);
            Assert.Equal("%PDF", File.ReadAllText(ftp.Root + "/in/mailed.pdf"));
            Assert.False(File.Exists(old));
            // Only the record for the newly sent file remains, stamped with today's date as its
            // SentDate.
            Assert.Equal(new[] { printed }, files.ToList().Select(f => f.PdfFileName));
            Assert.Equal(DateTime.Today.ToShortDateString(), files.ToList()[0].SentDate);
        }
    }

    [Fact]
    public void NetworkPrinter_ChecksAddressAndPort_PrintIsRefusedWithoutKey35()
    {
        var repository = new ConfigNetPrinterRepository();
        var driver = new HppclPrinterDriver("Printer", "Net1");
        Assert.Equal(PrinterCheckType.OK, driver.Initialize());
        // An unknown instance gives CONFIGURATION_ERROR here, where the PDF driver gives
        // NO_PRINTER.
        Assert.Equal(PrinterCheckType.CONFIGURATION_ERROR, new HppclPrinterDriver("Printer", "Nothing").Initialize());
        ConfigNetPrinter net = repository.SelectByInstance("Net1")[0];
        try
        {
            // An octet of 300 is not a valid IPv4 address, so Initialize rejects the stored
            // configuration.
            net.param_IP = "300.1.1.1";
            repository.Update(net);
            Assert.Equal(PrinterCheckType.CONFIGURATION_ERROR, driver.Initialize());
            net.param_IP = "127.0.0.1";
            // 70000 is above the highest TCP port, 65535, so Initialize rejects it even with a
            // valid address.
            net.param_Port = 70000;
            repository.Update(net);
            Assert.Equal(PrinterCheckType.CONFIGURATION_ERROR, driver.Initialize());
        }
        finally
        {
            // Net1 lives in the shared database, so its port is put back for the later tests even
            // if an assertion fails.
            net.param_Port = 9100;
            repository.Update(net);
        }
        // The driver read the broken settings, so it is initialized again before Execute, which is
        // then refused without key 35.
        driver.Initialize();
        Assert.Equal(PrinterCheckType.GENERIC_ERROR, driver.Execute(Page(driver)));
    }

    /// <summary>A value longer than its Len keeps its first Len characters on the network printer's page.</summary>
    [Fact]
    public void NetworkPrinter_CutsAnOverlongValueToItsFirstLenCharacters()
    {
        File.WriteAllText(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder.Replace('\\', '/') + "/syneria-len.xml", "<Layout Name=\"Len\"><PrintModel Name=\"\" Type=\"Text\" Paper=\"Ticket\" Orientation=\"Portrait\" /><CommandsList>"
            + "<Command><DoubleField Separator=\" \"><LeftField><LeftValue Name=\"Instance\" Len=\"5\" /></LeftField><RightField><RightValue Name=\"Threshold\" /></RightField></DoubleField></Command></CommandsList></Layout>");
        // Loaded under a different file name, so the main test layout stays as it was.
        LayoutManager.Instance.LoadNewLayout("syneria-len.xml");
        var driver = new HppclPrinterDriver("Printer", "Net1");
        driver.Initialize();
        // The Len of 5 on Instance cuts "Setpoint1" to "Setpo", as the trace through ComposePrint
        // shows.
        Assert.Contains("<LeftField>Setpo</LeftField>", string.Concat(LayoutManager.Instance["syneria-len.xml"].CommandList.SelectMany(c => driver.ComposePrint(c, Setpoint))));
    }

    [Fact]
    public void PrinterSettings_DefaultsAreStored_AnUpdateIsReadAgain()
    {
        // A separate SQLite database named "syneria" in the test folder holds the three settings
        // tables.
        var connection = DispatcherManager.Instance.AddConnection("syneria", ConnectionTypeEnum.LOCAL_SQLITE, System.IO.Path.Combine(Folder, "config"), true, false);
        IDbCommand command = connection.BeginTransaction();
        // All three managers are initialized on the same transaction, which is committed once they
        // have made their tables and default rows.
        PrinterCfgDbManager.PrinterCfgDbMgr.Init(connection, command);
        HeaderTextCfgDbManager.HeaderTextCfgDbMgr.Init(connection, command);
        FooterTextCfgDbManager.FooterTextCfgDbMgr.Init(connection, command);
        connection.Commit(true, command);

        // Before any update, the stored settings equal the managers' own constants for the
        // weighing printer and the behaviour after secondary printer faults.
        Assert.Equal(PrinterCfgDbManager.MainPrinter, Manager.Instance.PrinterCfg.WeighingPrinter);
        Assert.Equal(PrinterCfgDbManager.Stop, Manager.Instance.PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults);
        HeaderTextCfg header = Manager.Instance.HeaderTextCfg;
        header.Text1 = "ACME weighbridge";
        HeaderTextCfgDbManager.HeaderTextCfgDbMgr.Update(header);
        Assert.Equal("ACME weighbridge", HeaderTextCfgDbManager.HeaderTextCfgDbMgr.Configuration.Text1);
        // After the update, Manager hands out a new header object rather than the one that was
        // edited.
        Assert.NotSame(header, Manager.Instance.HeaderTextCfg);
        Assert.NotNull(Manager.Instance.FooterTextCfg);
    }

    /// <summary>
    /// A minimal Print extension whose Plugin is named "Tests" and points at the SyneRia assembly;
    /// only Content carries the printer mapping.
    /// </summary>
    class PrintExtension : IExtension
    {
        public PrintExtension(string content) { Content = content; }
        public IPlugin Plugin { get { return new Plugin { Name = "Tests", Assembly = SyneRia }; } }
        public string Content { get; private set; }
        public string ExtensionPointName { get { return "Print"; } }
        public string Name { get { return null; } }
    }

    [Fact]
    public void PrintExtensions_GiveTheDriverOfAPrinter_TheFormMakesANewOneOnTheDefaultAddress()
    {
        // The manifest's extension point processor, given the manifest's own extension and one of another plugin.
        var manifest = System.Xml.Linq.XElement.Load("/FlashDisk/Public/ManagedFramework/Plugin/SyneRia/Manifest.xml");
        // The processor's class name is read from the manifest's ExtensionPoint/ExtensionProcessor
        // Value attribute.
        var processor = (IExtensionProcessor)ManagedFramework.Utility.Reflection.Instance.CreateObject(SyneRia, (string)manifest.Element("ExtensionPoint").Element("ExtensionProcessor").Attribute("Value"));
        processor.ProcessExtension(new PrintExtension(manifest.Element("Extension").Element("Content").ToString()));
        // A second mapping, from another plugin, binds the driver name "Blank" to the
        // DefaultDriver class.
        processor.ProcessExtension(new PrintExtension("<Print DriverName=\"Blank\" PrintFullClassName=\"SyneRia.ExtensionPoint.DefaultDriver\" />"));
        var repository = new ConfigNetPrinterRepository();
        // The true argument lets Activator use a non-public constructor.
        using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(SyneRia.GetType("SyneRia.Configuration.ConfigNetPrinterForm"), true))
        {
            form.GetType().GetMethod("Init").Invoke(form, new object[] { "Net2" });
            // The form is shown before the click so that its controls exist and can be found and
            // clicked.
            form.Show();
            Find<AccessLvl.AdvUIButton>(form).Single(b => b.Name == "pBtnSave").PerformClick();
        }
        ConfigNetPrinter net = repository.SelectByInstance("Net2")[0];
        // Saving a new printer without edits stores the loopback address, port 9100 and the
        // "Default" print driver.
        Assert.Equal(new object[] { "127.0.0.1", 9100, "Default" }, new object[] { net.param_IP, net.param_Port, net.param_PrintDriver });
        FieldInfo printDriver = typeof(HppclPrinterDriver).GetField("pPrintDriver", BindingFlags.NonPublic | BindingFlags.Instance);
        var driver = new HppclPrinterDriver("Printer", "Net2");
        Assert.Equal(PrinterCheckType.OK, driver.Initialize());
        // The "Default" name maps to no driver object, so pPrintDriver stays null.
        Assert.Null(printDriver.GetValue(driver));   // the page is rendered from the layout
        net.param_PrintDriver = "Blank";
        repository.Update(net);
        driver.Initialize();
        // Once the row names "Blank", Initialize creates the DefaultDriver registered through the
        // second extension.
        Assert.Equal("DefaultDriver", printDriver.GetValue(driver).GetType().Name);
        // Net2 is deleted so the shared database keeps only the printers the other tests expect.
        repository.Delete(net);
    }

    /// <summary>Every T below root, through WinForms controls and Renvaren element children.</summary>
    static System.Collections.Generic.IEnumerable<T> Find<T>(object root)
    {
        // Children come from a WinForms control's Controls, if the root is a control, followed by
        // any public property named Children that holds an IEnumerable.
        var children = root is System.Windows.Forms.Control ? ((System.Windows.Forms.Control)root).Controls.Cast<object>() : Enumerable.Empty<object>();
        var prop = root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children");
        if (prop != null && prop.GetValue(root, null) is System.Collections.IEnumerable) children = children.Concat(((System.Collections.IEnumerable)prop.GetValue(root, null)).Cast<object>());
        // Walks depth first, giving the root before its descendants when it is a T.
        return (root is T ? new[] { (T)root } : new T[0]).Concat(children.SelectMany(Find<T>));
    }
}
