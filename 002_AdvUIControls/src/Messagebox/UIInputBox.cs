/*
 * Builds a fixed 500 by 170 panel that asks for one line of text, and turns Enter, Esc, OK and
 * Cancel into a dialog result through SetDialogResult. The constructor lays out a grid, wires the
 * text box to an AdvKeyboard of the given form, and focuses the text box once that form is shown.
 * The properties pass straight through to the label and the text box. ShowInputBox runs a
 * UIInputBoxForm modally and returns its Value only on OK.
 */
using System;
using System.Windows.Forms;
using AdvUIControls.Base;
using Renvaren.UIElements;

namespace AdvUIControls.Messagebox
{
    /// <summary>
    /// Input panel: a label, a text box with the on-screen keyboard of its form, OK and Cancel.
    /// Enter accepts and Esc cancels like the buttons.
    /// </summary>
    public class UIInputBox : BasePanel
    {
        private readonly AdvUILabel lblLabel = new AdvUILabel();
        private readonly AdvUITextBox txtValue = new AdvUITextBox();
        private readonly ButtonMessage btnOK = new ButtonMessage(DialogResult.OK);
        private readonly ButtonMessage btnCancel = new ButtonMessage(DialogResult.Cancel);

        public UIInputBox(Form form)
        {
            UIGridPanel grid = new UIGridPanel();
            // Two columns of equal proportional weight, so the label and text box span the full
            // width while OK and Cancel get half each.
            grid.Columns.Add(new GridLinePosition(100, GridLineValueType.Proportional, true));
            grid.Columns.Add(new GridLinePosition(100, GridLineValueType.Proportional, true));
            // Row heights 50 + 60 + 60 add up to the 170 pixels used by the layout and by Size.
            grid.Rows.Add(new GridLinePosition(50, GridLineValueType.Pixels, true));
            grid.Rows.Add(new GridLinePosition(60, GridLineValueType.Pixels, true));
            grid.Rows.Add(new GridLinePosition(60, GridLineValueType.Pixels, true));
            grid.CellPadding = new Thickness(5);
            grid.EnableScroll = false;
            grid.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 500, 170);
            // Arguments are column, row, then column span and row span: the label and the text box
            // each cover both columns of their row.
            grid.Children.Add(lblLabel, 0, 0, 2, 1);
            grid.Children.Add(txtValue, 0, 1, 2, 1);
            grid.Children.Add(btnOK, 0, 2);
            grid.Children.Add(btnCancel, 1, 2);
            lblLabel.TextPadding = new Thickness(5, 0, 0, 0);
            txtValue.ShowKeyboardOnFocus = true;
            txtValue.SetVirtualKeyboard(new AdvKeyboard(form));
            txtValue.EnterPressed += (sender, e) => SetDialogResult(DialogResult.OK);
            txtValue.EscPressed += (sender, e) => SetDialogResult(DialogResult.Cancel);
            btnOK.Click += (sender, e) => SetDialogResult(DialogResult.OK);
            btnCancel.Click += (sender, e) => SetDialogResult(DialogResult.Cancel);
            Children.Add(grid);
            Size = new System.Drawing.Size(500, 170);
            // Focus waits for Shown because the form is not yet visible while this constructor
            // runs; with ShowKeyboardOnFocus set, this focus is what brings up the keyboard.
            form.Shown += (sender, e) => txtValue.Focus();
        }

        public string Label
        {
            get { return lblLabel.Text; }
            set { lblLabel.Text = value; }
        }

        public string Value
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        /// <summary>
        /// Hides what is typed.
        /// </summary>
        public bool Encrypted
        {
            // Any PasswordChar other than '\0' counts as hidden; setting true always uses '*'.
            get { return txtValue.PasswordChar != '\0'; }
            set { txtValue.PasswordChar = value ? '*' : '\0'; }
        }

        public AdvUITextBox.DataTypeEnum Type
        {
            get { return txtValue.DataType; }
            set { txtValue.DataType = value; }
        }

        /// <summary>
        /// Asks for a value; returns it, or null when cancelled.
        /// </summary>
        public static string ShowInputBox(string caption, string defaultValue)
        {
            using (UIInputBoxForm form = new UIInputBoxForm())
            {
                form.Label = caption;
                form.Value = defaultValue;
                // The value is read before the using block disposes the form, and any result other
                // than OK, not only Cancel, gives null.
                return form.ShowDialog() == DialogResult.OK ? form.Value : null;
            }
        }
    }
}
