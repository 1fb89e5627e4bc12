using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;

/// <summary>
/// SeltaTro as its plugin runs it: the devices (scale A through the NativeCore stand-in), a UI
/// thread that owns the prompt and message windows, local settings in a temporary file, and an
/// operator: error dialogs are closed and recorded, prompts are answered by Answer.
/// </summary>
public class Selta : IDisposable
{
    public readonly Devices Devices = new Devices();
    public readonly List<string> Errors = new List<string>();
    /// <summary>Answers the next prompt of the prompt window (its panel is passed); null leaves it open.</summary>
    public Func<frmDialog, DialogResult?> Answer;
    readonly Thread ui;
    Form host;

    public Selta() : this("SELTATRO TEST") { }

    /// <summary>Opens the named application on the UI thread; null leaves that to the test.</summary>
    protected Selta(string application)
    {
        LocalSettings.FileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".config");
        LocalSettings.WriteString("TrafficLight", "Threshold", "5");
        ManualResetEvent ready = new ManualResetEvent(false);
        ui = new Thread(() =>
        {
            host = new Form();
            IntPtr handle = frmDialog.Instance.Handle;   // a top-level form gets its handle only when asked
            handle = MsgDlg.Instance.Handle;
            System.Windows.Forms.Timer operate = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            operate.Tick += Operate;
            handle = host.Handle;
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ready.WaitOne();
        if (application != null)
            Ui(() => ZendaliaApplication.StartApplication(application));
    }

    public void Ui(Action a) { host.Invoke(a); }

    public Form Host { get { return host; } }

    public static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    void Operate(object sender, EventArgs e)
    {
        foreach (Form f in new List<Form>(Application.OpenForms.Count > 0 ? Forms() : new Form[0]))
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
        }
    }

    static IEnumerable<Form> Forms()
    {
        foreach (Form f in Application.OpenForms) yield return f;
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

    // The provider traces every parameter, so a missing one goes as DBNull rather than null.
    static object Arg(object[] step, int i) { return i < step.Length && step[i] != null ? step[i] : DBNull.Value; }

    public static void WaitFor(Func<bool> condition, int seconds = 20)
    {
        Stopwatch w = Stopwatch.StartNew();
        while (!condition() && w.Elapsed.TotalSeconds < seconds) Thread.Sleep(100);
    }

    public virtual void Dispose()
    {
        Ui(() => { ZendaliaApplication.StopApplicatiion(); Application.ExitThread(); });
        Devices.Dispose();
    }
}
