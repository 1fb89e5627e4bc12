/*
 * Runs the memory-device manager and a MemoryDevicesPanel while a real drive folder appears and
 * disappears. The test subscribes to the manager's add and remove events and starts it. It shows
 * the panel in a form, creates the folder, and polls until both the event and the panel's second
 * button reflect the drive. It then deletes the folder and checks the reverse. Dispose removes the
 * folder so that a failed run leaves no drive behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MemoryDevices;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Xunit;

/// <summary>
/// The device monitor as the host runs it: ManagedFramework started (Framework fixture), its native framework
/// stand-in raising CORE.DevMonitor when the drive folder \USB HD appears or goes.
/// </summary>
[Collection("Framework")]
public class MemoryDevicesTests : IDisposable
{
    const string Drive = "/USB HD";

    /// <summary>
    /// Taking the collection fixture makes xUnit create it before this class, so the framework is
    /// running before any test here.
    /// </summary>
    public MemoryDevicesTests(Framework framework) { }

    public void Dispose()
    {
        if (Directory.Exists(Drive)) Directory.Delete(Drive);
    }

    static void WaitFor(Func<bool> cond)
    {
        var end = DateTime.Now.AddSeconds(20);
        // Polls every 50 ms for up to 20 s and pumps the message loop with DoEvents so that
        // UI-thread updates can run; the final Assert re-checks the condition, so a timeout fails
        // the test.
        while (!cond() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(50); }
        Assert.True(cond());
    }

    [Fact]
    public void Monitor_ReportsTheUsbDrive_PanelFollowsAndGivesItsPath()
    {
        MemDeviceArgs added = null, removed = null;
        Manager.Instance.DeviceAdded += (s, e) => added = e;
        Manager.Instance.DeviceRemoved += (s, e) => removed = e;
        Manager.Instance.Init();
        using (var form = new Form())
        {
            var host = new UIElementPanelControl { Dock = DockStyle.Fill };
            var panel = new MemoryDevicesPanel();
            host.Children.Add(panel);
            form.Controls.Add(host);
            form.Show();
            // Button 1 is the HD1 drive and starts disabled; button 0 is later used to return to
            // the extern folder.
            var buttons = ((UIPanel)panel.Children[0]).Children.Cast<UIButton>().ToList();
            Assert.False(buttons[1].Enabled);
            Directory.CreateDirectory(Drive);
            WaitFor(() => added != null && buttons[1].Enabled);
            Assert.Equal(MemDeviceType.HD1, added.Device);
            buttons[1].PerformClick();
            Assert.Equal(MemoryDevicesPanel.Buttons.HD1, panel.SelectedItem);
            Assert.Equal("\\USB HD", panel.SelectedPath);
            Directory.Delete(Drive);
            WaitFor(() => removed != null && !buttons[1].Enabled);
            Assert.Equal(MemDeviceType.HD1, removed.Device);
            buttons[0].PerformClick();
            Assert.Equal(Path.EnvironmentInfo.Instance.ExternFolder, panel.SelectedPath);
        }
    }
}
