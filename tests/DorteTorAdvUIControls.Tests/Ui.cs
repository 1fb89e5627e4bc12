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
    /// <summary>Runs act on the newest visible form other than the ones open now, once it shows.</summary>
    public static void OnNextForm(Action<Form> act)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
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
        var prop = root.GetType().GetProperty("Children");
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

    public static object Prop(object o, string name)
    {
        return o.GetType().GetProperty(name).GetValue(o, null);
    }
}
