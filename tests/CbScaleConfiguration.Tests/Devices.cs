using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The devices of the configuration program: the native framework stand-in (scale list, seal, COM
/// ports) on 127.0.0.1:5001 and the NativeCore stand-in (scale A's queues), reading the state file
/// named by DEVICE_STATE.
/// </summary>
public class Devices : IDisposable
{
    public readonly string State = System.IO.Path.GetTempFileName();
    readonly Process framework;

    public Devices()
    {
        File.WriteAllText(State, "ScaleA.Load=1.00\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\nLegal=0\n");
        Environment.SetEnvironmentVariable("DEVICE_STATE", State);
        if (Listening()) return;
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Devices).Assembly.Location), "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        for (int i = 0; i < 100 && !Listening(); i++)
            Thread.Sleep(100);
    }

    public static bool Listening()
    {
        try { using (new TcpClient("127.0.0.1", 5001)) return true; }
        catch (SocketException) { return false; }
    }

    public void Dispose()
    {
        CbCommunication.LocalCommandManager.Close();
        if (framework != null) { framework.Kill(); framework.WaitForExit(); }
        File.Delete(State);
    }
}

/// <summary>Drives the program's own windows from the message loop.</summary>
static class Ui
{
    /// <summary>Calls a handler or method of a form, panel or control by name.</summary>
    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    static System.Windows.Forms.Timer watching;

    /// <summary>Every form that opens from now on goes to act (in order) until act returns true or
    /// the next Watch starts. Forms of other threads (the wait overlay) are left to their owner:
    /// closing one from here breaks its owner's own close.</summary>
    public static List<string> Watch(Func<Form, bool> act)
    {
        var seen = new List<string>();
        var before = Application.OpenForms.Cast<Form>().ToList();
        if (watching != null) watching.Dispose();
        var timer = watching = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.InvokeRequired && !before.Contains(f));
            if (form == null) return;
            before.Add(form);
            seen.Add(form.GetType().Name);
            if (act(form)) timer.Dispose();
        };
        timer.Start();
        return seen;
    }

    /// <summary>A finger tap on a Renvaren element: mouse down and up at its centre on its host control.</summary>
    public static void Tap(object element)
    {
        var r = Bounds(element);
        Tap(element, new System.Drawing.Rectangle(0, 0, r.Width, r.Height));
    }

    /// <summary>A finger tap at the centre of a part of an element (a list's row: its cell bounds).</summary>
    public static void Tap(object element, System.Drawing.Rectangle part)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        var host = (Control)element.GetType().GetProperty("ElementContainer").GetValue(element, null);
        var r = Bounds(element);
        var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + part.X + part.Width / 2, r.Y + part.Y + part.Height / 2, 0);
        foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(name, flags).Invoke(host, new object[] { e });
    }

    /// <summary>An element's bounds on its host control.</summary>
    public static System.Drawing.Rectangle Bounds(object element)
    {
        return (System.Drawing.Rectangle)element.GetType().GetMethod("ElementToContainer", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(element, null);
    }

    /// <summary>The text shown by a message box form.</summary>
    public static string Text(Form form)
    {
        return string.Join("|", Find<Renvaren.UIElements.UIControl>(form).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
    }

    public static IEnumerable<T> Find<T>(object root)
    {
        if (root is T) yield return (T)root;
        var children = new List<object>();
        if (root is Control) children.AddRange(((Control)root).Controls.Cast<object>());
        var prop = root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children");
        if (prop != null && prop.GetValue(root, null) is IEnumerable) children.AddRange(((IEnumerable)prop.GetValue(root, null)).Cast<object>());
        foreach (var child in children)
            foreach (var found in Find<T>(child))
                yield return found;
    }
}
