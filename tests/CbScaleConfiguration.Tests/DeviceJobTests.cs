/*
 * Drives the calibration menu's cell procedures on scale A, which WithCells sets up as a digital
 * scale of 4 cells. Each test presses form handlers by reflection, and Ui.Watch handles the forms
 * those presses open. It closes message boxes while keeping their text, taps a choice, or presses
 * the replacement form's buttons. The asserts then read labels and text boxes of the procedure
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CbScaleConfiguration.Form.Scale.InternalScale;
using Xunit;
using R = CbScaleConfiguration.Resource.Resource;

/// <summary>The cell procedures that sample the digital cells of a scale of 4 cells; every other
/// form that opens (order list, messages) is closed and its text kept.</summary>
public partial class ConfigurationTests
{
    [Fact]
    public void EccentricLoad_SamplesTheDeadLoadAndEachCell_AndStoresTheCoefficients()
    {
        WithCells("", menu =>
        {
            Ui.Call(menu, "uiButtonEccentricLoad_Click", null, null);
            var form = Application.OpenForms.OfType<FormEccentricLoad>().Last();
            // With four cells, the fifth cell's label shows X.
            Assert.Equal("X", Ui.Field<Renvaren.UIElements.UIControl>(form, "uiLabelCell5").Text);
            var texts = new List<string>();
            // Returning false keeps the watch closing every new form until the next Watch starts.
            Ui.Watch(f => { texts.Add(Ui.Text(f)); f.Close(); return false; });
            for (int i = 0; i < 7; i++)   // order, dead load, 4 cells, coefficients
                Ui.Call(form, "uiButtonCalibrate_Click", null, null);
            // After the seventh press, cell 4's coefficient shows 1.00000.
            Assert.Equal("1.00000", Ui.Field<Renvaren.UIElements.UIControl>(Ui.Field<object>(form, "eccentricLoadItem4"), "pLblText").Text);
            // The eighth press stores the coefficients and closes the form, and the last message
            // reports the store.
            Ui.Call(form, "uiButtonCalibrate_Click", null, null);
            Assert.True(form.IsDisposed);
            Assert.Contains(R.msg_ok_StoreToCell, texts.Last());
        });
    }

    [Fact]
    public void EccentricLoad_TheOrderQuestionShowsBothOrders_ATapOnBySideSamplesCell3AfterCell1()
    {
        WithCells("", menu =>
        {
            Ui.Call(menu, "uiButtonEccentricLoad_Click", null, null);
            var form = Application.OpenForms.OfType<FormEccentricLoad>().Last();
            var shown = new List<System.Drawing.Rectangle>();   // the choices whose button holds a line of its text
            Ui.Watch(f =>
            {
                // Index >= 0 keeps only the choice buttons.
                var choices = Ui.Find<DorteTor.AdvUIControls.Messagebox.ButtonMessage>(f).Where(b => b.Index >= 0).ToList();
                // Keeps a choice's bounds only when its button is at least one text line high.
                shown.AddRange(choices.Where(b => Ui.Bounds(b).Height >= TextRenderer.MeasureText(b.Text, b.Font).Height).Select(Ui.Bounds));
                Ui.Tap(choices.Single(b => b.Text == R.msg_orderBySide));
                if (f.Visible) f.Close();
                // Returning true ends the watch after the order question, so later forms are left
                // alone.
                return true;
            });
            for (int i = 0; i < 3; i++)   // order, dead load, cell 1
                Ui.Call(form, "uiButtonCalibrate_Click", null, null);
            // Both orders are shown, and their buttons do not overlap.
            Assert.Equal(2, shown.Count);
            Assert.False(shown[0].IntersectsWith(shown[1]));
            // Under the by-side order, cell 3 is highlighted next, after cell 1.
            Assert.Equal(System.Drawing.Color.Yellow, Ui.Field<Renvaren.UIElements.UIControl>(form, "uiLabelCell3").BackColor);
            form.Close();
        });
    }

    [Fact]
    public void CellCoefficientData_CellsToScaleAndScaleToCells_CopyTheCoefficients()
    {
        WithCells("", menu =>
        {
            // OK answers any message box that the taps open.
            Answer(DialogResult.OK);
            // The menu is shown so that taps reach the elements through their host control.
            menu.Show();
            Application.DoEvents();
            Ui.Tap(Ui.Field<object>(menu, "uiButtonCellCoefficientData"));
            var form = Application.OpenForms.OfType<FormCellCoefficientData>().Last();
            Application.DoEvents();
            object scale = Ui.Field<object>(form, "pScale");
            try
            {
                Ui.Tap(Ui.Field<object>(form, "uiButtonCellsToScale"));
                // Cells to scale copied cell 1's coefficient, 1.00000, into the board box.
                Assert.Equal("1.00000", Ui.Field<Renvaren.UIElements.UIControl>(form, "uiTextBoxScaleBoard1").Text);
                Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(form, "uiTextBoxScaleBoard4").Text = "0.98765";
                Ui.Tap(Ui.Field<object>(form, "uiButtonScaleToCells"));
                Assert.Equal("0.98765", Ui.Field<Renvaren.UIElements.UIControl>(form, "uiTextBoxCell4").Text);
            }
            finally
            {
                // Puts COEF4 back to 1.00000 and writes it to the cells, so tests that later read
                // cell 4 find 1.00000.
                scale.GetType().GetMethod("SetSingleParameter").Invoke(scale, new object[] { "COEF4", "1.00000" });
                Ui.Call(scale, "SetParamToCells");
                form.Close();
            }
        });
    }

    [Fact]
    public void CellReplacement_SamplesTheCellWithAnIdErrorAndItsOppositeCell_AndStoresTheCoefficients()
    {
        WithCells("ScaleA.Cell2.Status=s\n", menu =>
        {
            var texts = new List<string>();
            var seen = Ui.Watch(f =>
            {
                // The presses are queued with BeginInvoke so that this tick returns first; finally
                // closes the form even if a press throws, which lets the replacement call below
                // return.
                if (f is FormCellReplacement)   // dead load, cell 2, its opposite cell, confirm
                    f.BeginInvoke((Action)(() => { try { for (int i = 0; i < 4; i++) Ui.Call(f, "pBtnCalibration_Click", null, null); } finally { f.Close(); } }));
                else
                {
                    texts.Add(Ui.Text(f));
                    f.Close();
                }
                return false;
            });
            Ui.Call(menu, "uiButtonCellReplacement_Click", null, null);
            // The replacement form is the first form seen, and the only other form is the store
            // message.
            Assert.Equal("FormCellReplacement", seen[0]);
            Assert.Contains(R.msg_ok_StoreToCell, texts.Single());
        });
    }
}
