using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;

/// <summary>
/// SeltaTro as ManagedFramework runs it: the devices (scale A through the NativeCore stand-in),
/// the plugin entry's Start, which names the settings file in \FlashDisk\Extern and runs the main
/// form on its own UI thread (the settings file is put back afterwards), and an operator on that
/// thread: error dialogs are closed and recorded, prompts are answered by Answer.
/// </summary>
public class Selta : IDisposable
{
    public readonly Devices Devices = new Devices();
    public readonly List<string> Errors = new List<string>();
    /// <summary>Answers the next prompt of the prompt window (its panel is passed); null leaves it open.</summary>
    public Func<frmDialog, DialogResult?> Answer;
    /// <summary>Answers any other modal window (PopupDlg with its panel, ...); null leaves it open.</summary>
    public Func<Form, DialogResult?> OnDialog;
    readonly string settings, saved;
    Form host;

    /// <summary>The SeltaTro plugin (Aurora.StartPlugin) with application "SELTATRO TEST".</summary>
    public Selta() : this(typeof(ZendaliaApplication).Assembly.GetType("Aurora.StartPlugin"), "Aurora.config", "SELTATRO TEST") { }

    protected Selta(Type plugin, string config, string application)
    {
        settings = System.IO.Path.Combine("/FlashDisk/Extern", config);
        saved = File.Exists(settings) ? File.ReadAllText(settings) : null;
        File.Delete(settings);
        LocalSettings.FileName = settings;
        LocalSettings.WriteString("TrafficLight", "Threshold", "5");
        LocalSettings.WriteString("Application", "Start", application);
        Setup();
        // The host's event server, through which the device's events (input edges) reach the plugin.
        ManagedFramework.Sys.EventManager.Instance.StartEventManagerThread();
        int server = global::Path.EnvironmentInfo.Instance.MFServerPortNumber;
        ManagedFramework.Net.Sockets.TcpListener.Instance = new ManagedFramework.Net.Sockets.TcpListener(server, ManagedFramework.ServerProtocol.ProtocolProviderFactory.Instance.GetProtocolProvider(server));
        object entry = Activator.CreateInstance(plugin);
        plugin.GetMethod("Start").Invoke(entry, null);
        WaitFor(() => (host = MainForm()) != null && host.IsHandleCreated);
        Ui(() =>
        {
            System.Windows.Forms.Timer operate = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            operate.Tick += Operate;
        });
        WaitFor(() => ZendaliaApplication.Session != null && ZendaliaApplication.Name == application);
    }

    /// <summary>Before each test: 20 kg on scale A, no recorded errors, no answers.</summary>
    public void Reset()
    {
        Devices.Load("20.00");
        Errors.Clear();
        Answer = null;
        OnDialog = null;
    }

    /// <summary>Settings written before the plugin starts.</summary>
    protected virtual void Setup() { }

    static Form MainForm()
    {
        foreach (Form f in Forms())
            if (f.GetType().Name == "frmMain") return f;
        return null;
    }

    public void Ui(Action a) { host.Invoke(a); }

    public Form Host { get { return host; } }

    public static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    void Operate(object sender, EventArgs e)
    {
        foreach (Form f in Forms())
        {
            if (f is ErrorDialog && f.Visible)
            {
                Errors.Add(((Control)Field(f, "label")).Text);
                f.DialogResult = DialogResult.OK;
            }
            else if (f is frmDialog && f.Modal && Answer != null)
            {
                DialogResult? r = Answer((frmDialog)f);
                if (r != null) f.DialogResult = r.Value;
            }
            else if (!(f is frmDialog) && !(f is ErrorDialog) && f.Modal && OnDialog != null)
            {
                DialogResult? r = OnDialog(f);
                if (r != null) f.DialogResult = r.Value;
            }
        }
    }

    /// <summary>The open forms of every thread (the list can change while it is read).</summary>
    static List<Form> Forms()
    {
        List<Form> forms = new List<Form>();
        try
        {
            foreach (Form f in Application.OpenForms) forms.Add(f);
        }
        catch (InvalidOperationException)
        {
        }
        return forms;
    }

    /// <summary>Adds (or replaces) a sequence of steps (Action, Value, Variable, DisplayMember, ValueMember) to the open application.</summary>
    public Guid Sequence(string name, params object[][] steps)
    {
        Guid seq = Guid.NewGuid();
        // The application database stays on the flash disk between runs: a sequence of that name
        // is replaced.
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Steps] WHERE [Sequence] IN (SELECT [Oid] FROM [Sequences] WHERE [Name]=@Param1)", name);
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Sequences] WHERE [Name]=@Param1", name);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] ([Oid],[Name]) VALUES (@Param1,@Param2)", seq, name);
        for (int i = 0; i < steps.Length; i++)
        {
            object[] s = steps[i];
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Steps] ([Oid],[Sequence],[StepId],[Action],[Value],[Variable],[DisplayMember],[ValueMember]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
                Guid.NewGuid(), seq, i + 1, s[0], Arg(s, 1), Arg(s, 2), Arg(s, 3), Arg(s, 4));
        }
        return seq;
    }

    /// <summary>Adds (or replaces) a sequence and gives its name.</summary>
    public string SequenceName(string name, params object[][] steps)
    {
        Sequence(name, steps);
        return name;
    }

    // The provider traces every parameter, so a missing one goes as DBNull rather than null.
    static object Arg(object[] step, int i) { return i < step.Length && step[i] != null ? step[i] : DBNull.Value; }

    public static void WaitFor(Func<bool> condition, int seconds = 20)
    {
        Stopwatch w = Stopwatch.StartNew();
        while (!condition() && w.Elapsed.TotalSeconds < seconds) Thread.Sleep(100);
    }

    public virtual void Dispose()
    {
        // A prompt or dialog a failed test left open is cancelled, so that the main window closes.
        Answer = f => DialogResult.Cancel;
        OnDialog = f => DialogResult.Cancel;
        Thread.Sleep(500);
        Ui(() => host.Close());
        Devices.Dispose();
        // Background loops still write settings for a moment: they go to a scratch file.
        LocalSettings.FileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SeltaTro.Tests.late.config");
        if (saved != null)
            File.WriteAllText(settings, saved);
        else
            File.Delete(settings);
    }
}
