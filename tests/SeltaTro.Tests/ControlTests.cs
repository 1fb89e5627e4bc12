/*
 * Drives a settings page and two prompt controls on the UI thread of the shared Selta fixture.
 * Results are read back through LocalSettings or through private fields reached with Selta.Field.
 * A further test draws an arc onto a bitmap and scans its pixels.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Utility;
using Xunit;

/// <summary>Controls of the settings pages and prompts: the I/O page and the on-screen keyboard.</summary>
[Collection("Selta")]
public class ControlTests
{
    readonly Selta selta;

    public ControlTests(Selta selta)
    {
        this.selta = selta;
        // xUnit builds a new instance for each test, so the fixture is reset before every test.
        selta.Reset();
    }

    [Fact]
    public void IOPage_SavedWithAnEmptyThreshold_KeepsTheThresholdAndSavesTheRest()
    {
        // A stored threshold of 300 is seeded first. If 300 is still there after saving, the empty
        // box did not overwrite it, and the 500 default would show if the key had been removed.
        LocalSettings.WriteInt("IOPage", "MinWeight", 300);
        LocalSettings.WriteBool("IOPage", "InvertLights", false);
        selta.Ui(() =>
        {
            IOControl page = new IOControl();
            page.KeyName = "IOPage";
            // LoadSettings fills the controls from the stored values before they are edited.
            page.LoadSettings();
            ((Control)Selta.Field(page, "editBoxWeightThreshold")).Text = "";
            ((CheckBox)Selta.Field(page, "cbInvert")).Checked = true;
            page.SaveSettings();
            page.Dispose();
        });
        Assert.Equal(300, LocalSettings.ReadInt("IOPage", "MinWeight", 500));
        Assert.True(LocalSettings.ReadBool("IOPage", "InvertLights", false));
    }

    [Fact]
    public void Keyboard_BackspaceOnAnEmptyMaskedEntry_LeavesItEmpty()
    {
        selta.Ui(() =>
        {
            zendalia.Panels.ucKeyboard keyboard = new zendalia.Panels.ucKeyboard();
            keyboard.Mask = "##-##";
            // Char 8 is backspace. On an empty masked entry it must leave the entry empty.
            keyboard.ProcessKey(new KeyPressEventArgs((char)8));
            Assert.Equal("", keyboard.Entry);
            keyboard.ProcessKey(new KeyPressEventArgs('4'));
            // Backspace after one typed digit must bring the entry back to empty.
            keyboard.ProcessKey(new KeyPressEventArgs((char)8));
            Assert.Equal("", keyboard.Entry);
            keyboard.Dispose();
        });
    }

    /// <summary>The lower half of an ellipse: 0 to 180 degrees, clockwise from the right.</summary>
    [Fact]
    public void DrawArc_DrawsTheArcOfItsRectangle()
    {
        using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(120, 80))
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
        {
            g.Clear(System.Drawing.Color.White);
            // The rectangle spans y 10 to 70, so its centre line is y 40, and a 0 to 180 sweep
            // inks only from there down to the bottom. The ranges allow for a pixel of pen width
            // either way.
            GraphicsExtension.DrawArc(g, System.Drawing.Pens.Black, 10, 10, 100, 60, 0, 180);
            // Starting top at the height and bottom at -1 puts both out of range if nothing is
            // inked.
            int top = b.Height, bottom = -1;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (b.GetPixel(x, y).R < 128) { top = Math.Min(top, y); bottom = Math.Max(bottom, y); }
            Assert.InRange(top, 38, 42);
            Assert.InRange(bottom, 68, 70);
            // The lowest point of the arc lies at x 60, the middle of 10 plus 100.
            Assert.True(b.GetPixel(60, 70).R < 128 || b.GetPixel(60, 69).R < 128);
        }
    }

    /// <summary>A list prompt with its extra button, shown a second time.</summary>
    [Fact]
    public void List_ButtonShownAgain_KeepsAnImageThatDraws()
    {
        selta.Ui(() =>
        {
            zendalia.Panels.ucList list = new zendalia.Panels.ucList();
            list.ButtonText = "NEW";
            list.ButtonText = null;
            // The button text is set, cleared and set again. The image of item 2 is then copied,
            // and the copy fails if that image is no longer usable.
            list.ButtonText = "NEW";
            ButtonBar bar = (ButtonBar)Selta.Field(list, "ButtonBar");
            using (new System.Drawing.Bitmap(bar.Items[2].Image)) { }
            list.Dispose();
        });
    }
}
