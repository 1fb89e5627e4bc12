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

    public Selta()
    {
        LocalSettings.FileName = System.IO.Path.GetTempFileName();
        LocalSettings.WriteString("TrafficLight", "Threshold", "5");
        ManualResetEvent ready = new ManualResetEvent(false);
        ui = new Thread(() =>
        {
            host = new Form();
            frmDialog.Instance.CreateControl();
            MsgDlg.Instance.CreateControl();
            System.Windows.Forms.Timer operate = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            operate.Tick += Operate;
            host.CreateControl();
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ready.WaitOne();
        Ui(() => ZendaliaApplication.StartApplication("SELTATRO TEST"));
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

    /// <summary>Adds a sequence of steps (Action, Value, Variable, DisplayMember, ValueMember) to the open application.</summary>
    public Guid Sequence(string name, params object[][] steps)
    {
        Guid seq = Guid.NewGuid();
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] ([Oid],[Name]) VALUES (@Param1,@Param2)", seq, name);
        for (int i = 0; i < steps.Length; i++)
        {
            object[] s = steps[i];
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Steps] ([Oid],[Sequence],[StepId],[Action],[Value],[Variable],[DisplayMember],[ValueMember]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
                Guid.NewGuid(), seq, i + 1, s[0], s.Length > 1 ? s[1] : DBNull.Value, s.Length > 2 ? s[2] : DBNull.Value, s.Length > 3 ? s[3] : DBNull.Value, s.Length > 4 ? s[4] : DBNull.Value);
        }
        return seq;
    }

    public static void WaitFor(Func<bool> condition, int seconds = 20)
    {
        Stopwatch w = Stopwatch.StartNew();
        while (!condition() && w.Elapsed.TotalSeconds < seconds) Thread.Sleep(100);
    }

    public void Dispose()
    {
        Ui(() => { ZendaliaApplication.StopApplicatiion(); Application.ExitThread(); });
        Devices.Dispose();
    }
}
