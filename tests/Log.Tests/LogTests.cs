/*
 * Runs the Log library against real files in ExternFolder and ConfigFolder: LogFile level
 * filtering, entry format and archiving; saving the config form by driving its private controls;
 * message boxes; level-name parsing; device folders and ports; link-state events; process control;
 * EditableObject snapshots; cloning; and card-value rules. Parallel runs are disabled because the
 * tests share the log file, LogCfg.xml and singletons such as LogCfgManager.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using DesignPatterns;
using Log;
using Path;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LogTests
{
    static readonly EnvironmentInfo Env = EnvironmentInfo.Instance;
    /// <summary>
    /// Every test reads entries back from this one file.
    /// </summary>
    static readonly string LogPath = Env.ExternFolder + "MF_ErrorLOG.txt";

    static LogTests()
    {
        // LogCfgManager makes Config\LogCfg.xml with its defaults when it is missing.
        Directory.CreateDirectory(Env.ConfigFolder);
        // Deleting the file before any test runs means LogCfgManager starts from its defaults,
        // which the first test expects to have file level ERROR.
        File.Delete(Env.ConfigFolder + "LogCfg.xml");
    }

    [Fact]
    public void LogFile_StoresEntriesAtOrAboveTheFileLevel()
    {
        Assert.Equal(DebugLVL.ERROR, LogCfgManager.Instance.CurrentCfg.FileLvl);
        Assert.Equal(Env.ExternFolder, LogCfgManager.Instance.FilePath);
        var id = Guid.NewGuid().ToString();
        // A plain message is formatted with its arguments and stored at ERROR level, which the
        // file level accepts.
        Assert.True(LogFile.StoreMessage("msg {0}", id));
        // Always is written with the FATAL label.
        Assert.True(LogFile.StoreMessage("always " + id, DebugLVL.Always));
        // Returns true, yet DEBUG is below the file level, so nothing is written.
        Assert.True(LogFile.StoreDebugMessage("debug " + id));
        // A null level returns false.
        Assert.False(LogFile.StoreMessage("none " + id, (DebugLVL?)null));
        // An exception entry holds the type name, then the extra text, then the message with its
        // number in parentheses.
        Assert.True(LogFile.ReportError(new SqlCeException("bad table", 25046), id));
        var log = File.ReadAllText(LogPath);
        Assert.Contains("- ERROR - MESSAGE\nmsg " + id, log);
        Assert.Contains("- FATAL - MESSAGE\nalways " + id, log);
        Assert.DoesNotContain("debug " + id, log);
        Assert.Contains("EXCEPTION System.Data.SqlServerCe.SqlCeException\n" + id + "\nbad table (25046)", log);
    }

    [Fact]
    public void LogFile_ArchivesTheLogOverTwoMegabytes()
    {
        // One character over two million, so the next store archives the file.
        File.WriteAllText(LogPath, new string('x', 2000001));
        Assert.True(LogFile.StoreMessage("after archive"));
        // Matching on the exact size ignores older archives; deleting the match lets a rerun find
        // exactly one again.
        var archived = Directory.GetFiles(Env.ExternFolder + "LogArchive", "LogArchive_*.txt", SearchOption.AllDirectories)
                                .Where(f => new FileInfo(f).Length == 2000001).ToList();
        archived.ForEach(File.Delete);
        Assert.Single(archived);
        // After archiving, the fresh log holds only the new entry.
        Assert.True(new FileInfo(LogPath).Length < 1000);
    }

    static Form WaitForm(Func<Form, bool> match)
    {
        // Polls the open forms up to 100 times at 100 ms, about 10 s, and returns null if none
        // matches.
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
            foreach (Form f in Application.OpenForms)
                if (match(f)) return f;
        return null;
    }

    static T Field<T>(object o, string name)
    {
        // Reads a private instance field by name; a wrong name leaves GetField null, and GetValue
        // then throws.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void SaveFileLevel(string level)
    {
        // ShowCfg blocks until its form closes, so it runs on its own thread, and the form's
        // controls are changed through Invoke on that thread.
        var t = new Thread(LogCfgManager.Instance.ShowCfg) { IsBackground = true };
        t.Start();
        var form = WaitForm(f => f.Name == "LogCfgForm");
        Assert.NotNull(form);
        form.Invoke((Action)(() =>
        {
            Field<AdvUIComboBox>(form, "pComboFileLVL").SelectedItem = level;
            Field<AdvUIButton>(form, "pBtnSave").PerformClick();
        }));
        // Join returns only when ShowCfg returns, which the test relies on the Save click to bring
        // about.
        t.Join();
    }

    [Fact]
    public void LogCfgForm_SavesTheChosenFileLevel()
    {
        SaveFileLevel("DEBUG");
        try
        {
            Assert.Equal(DebugLVL.DEBUG, LogCfgManager.Instance.CurrentCfg.FileLvl);
            Assert.Contains("param_FileLVL=\"DEBUG\"", File.ReadAllText(Env.ConfigFolder + "LogCfg.xml"));
        }
        finally
        {
            // Restores ERROR so that later tests keep the file level they expect.
            SaveFileLevel("ERROR");
        }
    }

    [Fact]
    public void ShowError_StoresThenShowsTheError()
    {
        var id = Guid.NewGuid().ToString();
        // WARNING is below the file level, so this message never reaches the log.
        LogFile.ShowMessage("quiet " + id, DebugLVL.WARNING);
        Exception error = null;
        // ShowError blocks while its box is open, so it runs on a worker thread; any exception is
        // kept for the failure message.
        var t = new Thread(() => { try { LogFile.ShowError(new InvalidOperationException(id), "custom"); } catch (Exception e) { error = e; } });
        t.Start();
        var box = WaitForm(f => f is DorteTor.AdvUIControls.Base.BaseForm);
        Assert.True(box != null, "no message box: " + error);
        // Closing through Invoke runs on the box's own thread, which lets ShowError return.
        box.Invoke((Action)box.Close);
        t.Join();
        var log = File.ReadAllText(LogPath);
        // The custom text is written between the type name and the exception message.
        Assert.Contains("EXCEPTION System.InvalidOperationException\ncustom\n" + id, log);
        Assert.DoesNotContain("quiet " + id, log);
    }

    [Fact]
    public void LogCfg_ReadsLevelNamesIgnoringCase()
    {
        // Level names are parsed ignoring case; empty text gives null, and an unknown name throws
        // when the property is read.
        Assert.Equal(DebugLVL.WARNING, new LogCfg { param_FileLVL = "warning" }.FileLvl);
        Assert.Null(new LogCfg { param_FileLVL = "" }.FileLvl);
        Assert.Throws<ArgumentException>(() => new LogCfg { param_DisplayLVL = "LOUD" }.DisplayLvl);
        // The form and LogCfg.xml carry the names ToString gives.
        Assert.Equal("TRACE DEBUG INFO WARNING ERROR FATAL", string.Join(" ", Enum.GetValues(typeof(DebugLVL)).Cast<DebugLVL>().Distinct()));
    }

    [Fact]
    public void EnvironmentInfo_MapsTheDeviceFolders()
    {
        Assert.Equal(@"\FlashDisk\Public\ManagedFramework\Config\", Env.ConfigFolder);
        Assert.Equal(@"\FlashDisk\Public\ManagedFramework\Plugin", Env.PluginFolder);
        Assert.Equal(@"\FlashDisk\Public\ManagedFramework\DBStore", Env.DBStoreDir);
        Assert.Equal(@"\FlashDisk\Public\nativeframework\Framework.exe", Env.NativeFrameworkPath);
        // The MF, UMF and DB server ports, in that order.
        Assert.Equal(new[] { 5005, 5001, 5002 }, new[] { Env.MFServerPortNumber, Env.UMFServerPortNumber, Env.DBServerPortNumber });
        Assert.Equal(new[] { Env.ExternFolder }, StorageDevice.GetDeviceList());
        // A lowercase "com" name gets the device prefix and is uppercased, while "COM3" and "USB"
        // pass through unchanged.
        Assert.Equal(@"\$device\COM12", SerialInfo.FormatCOMName("com12"));
        Assert.Equal("COM3", SerialInfo.FormatCOMName("COM3"));
        Assert.Equal("USB", SerialInfo.FormatCOMName("USB"));
    }

    [Fact]
    public void Statistic_ReportsTheLinkStateToSubscribers()
    {
        var states = new List<bool>();
        var stats = new Network.Statistic();
        stats.NetworkConnected += (s, e) => states.Add(e.Connected);
        // Subscribing already reports false once, before any statistics are made.
        Assert.Equal(new[] { false }, states);
        stats.MakeStats();
        // Gives MakeStats a second to report; the last state must match the Ethernet link.
        Thread.Sleep(1000);
        Assert.Equal(Network.NetInfo.IsEthConnected, states.Last());
        // The MAC address comes back as 12 characters.
        Assert.Equal(12, Network.NetInfo.GetEthMAC().Length);
    }

    [Fact]
    public void TaskManager_FindsAndKillsAProcessByName()
    {
        var exe = System.IO.Path.GetTempPath() + "lognap.exe";
        // A copy of /bin/sleep under a known name gives a process to find; "60" keeps it alive
        // long enough.
        File.Copy("/bin/sleep", exe, true);
        TaskManager.TaskManager.StartEXE(exe, "60");
        Thread.Sleep(300);
        // Names match regardless of case, and the kill call accepts the name without its
        // extension.
        Assert.True(TaskManager.TaskManager.IsRunning("LogNap.exe"));
        Assert.True(TaskManager.TaskManager.KillProcess("lognap"));
        Assert.False(TaskManager.TaskManager.IsRunning("lognap.exe"));
        File.Delete(exe);
        // A missing executable throws exactly Exception, not a subtype.
        Assert.Throws<Exception>(() => TaskManager.TaskManager.StartEXE(exe + ".missing", null));
        // MemoryLoad is a string holding a percentage from 0 to 100.
        Assert.InRange(int.Parse(TaskManager.TaskManager.MemoryLoad), 0, 100);
    }

    class Item : EditableObject
    {
        string name;
        /// <summary>
        /// The last argument limits the length to 5, so "toolong" (7 characters) throws
        /// ArgumentException.
        /// </summary>
        public string Name { get { return name; } set { CheckPropertyChanged("Name", ref name, ref value, 5); } }
    }

    [Fact]
    public void EditableObject_CancelEditRestoresTheSnapshot()
    {
        var item = new Item { Name = "a" };
        item.ResetState();
        var changed = new List<string>();
        item.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
        item.BeginEdit();
        item.Name = "b";
        Assert.True(item.IsChanged);
        item.CancelEdit();
        Assert.Equal("a", item.Name);
        // One change event for the edit to "b" and one when CancelEdit restores "a".
        Assert.Equal(new[] { "Name", "Name" }, changed);
        Assert.Throws<ArgumentException>(() => item.Name = "toolong");
        // Execute doubles its argument, and CanExecute refuses null.
        var cmd = new Command(p => (int)p * 2, p => p != null);
        Assert.False(cmd.CanExecute(null));
        Assert.Equal(4, cmd.Execute(2));
    }

    public class Box
    {
        public string A { get; set; }
        /// <summary>
        /// The private setter is why the copies below keep B at 0: only public settable properties
        /// are copied.
        /// </summary>
        public int B { get; private set; }
        public void SetB(int b) { B = b; }
    }

    [Fact]
    public void Clone_CopiesPublicSettableProperties()
    {
        var box = new Box { A = "x" };
        box.SetB(3);
        foreach (var copy in new[] { box.CloneByJson(), box.CloneByProperties() })
        {
            Assert.NotSame(box, copy);
            Assert.Equal("x", copy.A);
            Assert.Equal(0, copy.B);
        }
    }

    [Fact]
    public void SubstringCardValue_AppliesTheCardRules()
    {
        string v;
        // Both card numbers differ only in one digit of the first half; the first gives "123" and
        // the second is rejected.
        Assert.True(JalroLor.GlobalString.String.SubstringCardValue("0001230001237", "0", null, null, "CbCard", null, false, out v));
        Assert.Equal("123", v);
        Assert.False(JalroLor.GlobalString.String.SubstringCardValue("0001240001237", "0", null, null, "CbCard", null, false, out v));
        // With the last flag true, the leading zeros are dropped: "00045" gives "45".
        Assert.True(JalroLor.GlobalString.String.SubstringCardValue("00045", "", null, null, "CbCard", null, true, out v));
        Assert.Equal("45", v);
        // After "M;", each digit pair becomes one character: pairs 00 to 09 give "0" to "9", and
        // pairs 10 to 25 give "A" to "P", so 16 pairs yield 16 characters.
        Assert.True(JalroLor.GlobalString.String.SubstringCardValue("M;00010203040506070809000102030405", "", null, null, "CFCodificato", null, false, out v));
        Assert.Equal("0123456789012345", v);
        Assert.True(JalroLor.GlobalString.String.SubstringCardValue("M;10111213141516171819202122232425", "", null, null, "CFCodificato", null, false, out v));
        Assert.Equal("ABCDEFGHIJKLMNOP", v);
        // The prefix "ABC" must match; then 3 characters from offset 3 give "123".
        Assert.True(JalroLor.GlobalString.String.SubstringCardValue("ABC12345", "ABC", 3, 3, "Neutral", true, false, out v));
        Assert.Equal("123", v);
    }
}
