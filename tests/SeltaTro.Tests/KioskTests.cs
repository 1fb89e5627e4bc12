using System;
using System.Reflection;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Utility;
using zendalia.Panels;
using Xunit;

/// <summary>
/// Unattended (kiosk) mode: the main screen logs in to the kiosk server (stood in on this machine)
/// as its station, shows the menu the server sends, and reports the button pressed.
/// </summary>
[Collection("Selta")]
public class KioskTests
{
    readonly Selta selta;

    public KioskTests(Selta selta)
    {
        this.selta = selta;
        // Resets the shared Selta so each test starts from the same state.
        selta.Reset();
    }

    [Fact]
    public void Station_LogsInShowsTheServersMenuAndReportsTheChoice()
    {
        const int port = 18185;
        using (new KioskStandIn(port))
        {
            try
            {
                LocalSettings.WriteString("Unattended", "Server", "127.0.0.1");
                LocalSettings.WriteInt("Unattended", "Port", port);
                LocalSettings.WriteString("Unattended", "Station", "LANE 1");
                selta.Ui(() => ucMain.Instance.Start());
                // Checked right after Start returns, with no polling.
                Assert.True(KioskStandIn.Called("Login LANE 1"));
                KioskStandIn.SendMenu("INBOUND", "IN", "OUTBOUND", "OUT");
                // The gallery is private to the main menu, so it is reached by field name through
                // reflection.
                GalleryControl gallery = (GalleryControl)Selta.Field(Selta.Field(ucMain.Instance, "ucMainMenu1"), "galleryControl1");
                GalleryItem button = null;
                // The menu arrives over the network, so the lookup is repeated until the button
                // appears; button keeps the last lookup.
                Selta.WaitFor(() => (button = Find(gallery, "OUTBOUND")) != null, 10);
                Assert.NotNull(button);
                selta.Ui(() =>
                {
                    button.IsDown = true;
                    // Marks the button pressed and raises the protected OnMouseUp by reflection in
                    // place of a real click.
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gallery, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                });
                // The pressed button reports the value paired with its caption: OUTBOUND was sent
                // with OUT.
                Assert.True(KioskStandIn.Called("CompleteStep OUT"));
            }
            finally
            {
                // Blanks the server address, stops unattended mode and restarts the main screen,
                // so later tests in the collection do not start against this port.
                LocalSettings.WriteString("Unattended", "Server", "");
                selta.Ui(() => { ucMain.Instance.StopUnattended(); ucMain.Instance.Start(); });
            }
            Assert.True(KioskStandIn.Called("LogOut"));
        }
    }

    static GalleryItem Find(GalleryControl gallery, string caption)
    {
        // Iterates over a copy of the items and returns the first one with an exact caption match,
        // or null.
        foreach (GalleryItem i in gallery.Items.ToArray())
            if (i.Caption == caption) return i;
        return null;
    }
}
