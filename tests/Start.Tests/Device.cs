using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Renvaren.Controls.MessageBox;
using Xunit;

// The tests share the device: its flash disk, registry and the message boxes of one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the tests share: the terminal's culture, the answers to Start's message boxes, and private handlers.</summary>
public abstract class StartTest
{
    protected StartTest()
    {
        // Start picks its texts by the culture's two-letter name (the device always has one).
        CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        // SoftwareProtection loads the UtilityLibCE.dll that Start extracts from itself at start.
        Start.ResourceExtractor.ExtractResourceToFile("Start.UtilityLibCE_CE7.dll", @"\FlashDisk\UtilityLibCE.dll");
    }

    /// <summary>Runs act, answering every message box with answer; returns the messages shown.</summary>
    protected static List<string> Popups(Action act, DialogResult answer = DialogResult.OK)
    {
        var texts = new List<string>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (PopupMenuForm p in Application.OpenForms.OfType<PopupMenuForm>().Where(f => f.Visible).ToList())
            {
                texts.Add((string)typeof(PopupMenuForm).GetField("m_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p));
                typeof(PopupMenuForm).GetProperty("Result").SetValue(p, answer);
                p.Close();
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Dispose(); }
        return texts;
    }

    /// <summary>Creates the registry keys (path, value, data...) a device has, runs act, then removes them.</summary>
    protected static void WithKeys(Action act, params object[] values)
    {
        try
        {
            for (int i = 0; i < values.Length; i += 3)
                Registry.LocalMachine.CreateSubKey((string)values[i]).SetValue((string)values[i + 1], values[i + 2]);
            act();
        }
        finally
        {
            for (int i = 0; i < values.Length; i += 3)
                Registry.LocalMachine.DeleteSubKeyTree((string)values[i], false);
        }
    }

    /// <summary>A finger tap at the centre of a Renvaren element: mouse down and up on its host control, through its hit test.</summary>
    protected static void Tap(object element)
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        var host = (Control)element.GetType().GetProperty("ElementContainer", all).GetValue(element, null);
        var r = (System.Drawing.Rectangle)element.GetType().GetMethod("ElementToContainer", all, null, Type.EmptyTypes, null).Invoke(element, null);
        var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(name, all).Invoke(host, new object[] { e });
    }

    protected static object Call(object target, string method, params object[] args)
    {
        Type type = target as Type ?? target.GetType();
        return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
            .Invoke(target is Type ? null : target, args);
    }

    protected static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    protected static string Text(string key)
    {
        return Start.StartResourceManager.Instance.GetString(key);
    }

    protected static void Sh(string command)
    {
        using (Process p = Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + command + "\"") { UseShellExecute = false }))
            p.WaitForExit();
    }

    /// <summary>Waits up to 10 s for a file that another process writes.</summary>
    protected static string WaitFor(string path)
    {
        for (int i = 0; i < 100 && (!File.Exists(path) || new FileInfo(path).Length == 0); i++)
            Thread.Sleep(100);
        Thread.Sleep(100);
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }
}
