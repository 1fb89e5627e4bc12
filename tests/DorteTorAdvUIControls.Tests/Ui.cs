using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the library's own windows: finds their elements and presses them from the message loop.
/// </summary>
static class Ui
{
    static readonly List<Timer> pending = new List<Timer>();

    /// <summary>Stops the dialog watchers a test left (call at the end of each test).</summary>
    public static void Reset()
    {
        pending.ForEach(t => t.Dispose());
        pending.Clear();
    }

    /// <summary>Runs act on the next dialog (a modal form not open now) once it shows, within 10 s.</summary>
    public static void OnNextForm(Action<Form> act)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        var end = DateTime.Now.AddSeconds(10);
        var timer = new Timer { Interval = 100 };
        pending.Add(timer);
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !before.Contains(f));
            if (DateTime.Now > end) timer.Dispose();
            if (form == null) return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>Every T below root, through WinForms controls and Renvaren element children.</summary>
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

    /// <summary>Pumps messages until cond holds (or 10 s pass).</summary>
    public static void WaitFor(Func<bool> cond)
    {
        var end = DateTime.Now.AddSeconds(10);
        while (!cond() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        Assert.True(cond());
    }

    const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

    /// <summary>A finger tap on a Renvaren element: mouse down and up at its centre (or at the fractions y of its height, x of its width) on its host control.</summary>
    public static void Tap(object element, double y = 0.5, double x = 0.5)
    {
        Drag(element, y, y, x);
    }

    /// <summary>A finger drag on a Renvaren element: down at the fraction y0 of its height (at the fraction x across), moved in steps to y1, up there.</summary>
    public static void Drag(object element, double y0, double y1, double x = 0.5)
    {
        var host = (Control)Prop(element, "ElementContainer");
        var r = Bounds(element);
        Func<double, MouseEventArgs> at = y => new MouseEventArgs(MouseButtons.Left, 1, r.X + (int)(r.Width * x), r.Y + (int)(r.Height * y), 0);
        typeof(Control).GetMethod("OnMouseDown", flags).Invoke(host, new object[] { at(y0) });
        for (int i = 1; y0 != y1 && i <= 10; i++)
            typeof(Control).GetMethod("OnMouseMove", flags).Invoke(host, new object[] { at(y0 + (y1 - y0) * i / 10) });
        typeof(Control).GetMethod("OnMouseUp", flags).Invoke(host, new object[] { at(y1) });
    }

    /// <summary>An element's bounds on its host control.</summary>
    public static System.Drawing.Rectangle Bounds(object element)
    {
        return (System.Drawing.Rectangle)element.GetType().GetMethod("ElementToContainer", flags, null, Type.EmptyTypes, null).Invoke(element, null);
    }

    public static object Prop(object o, string name)
    {
        return o.GetType().GetProperties().First(p => p.Name == name).GetValue(o, null);
    }
}
