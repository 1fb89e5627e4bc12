/*
 * Fills the inherited keyboard with a fixed numeric pad: twelve character keys in a three-column
 * grid over four rows, plus CLEAR, BACKSPACE, CANCEL and ENTER stacked in a fourth column.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    public class NumberKeypad : CustomKeyboard
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read by InitializeKeyboard during base construction; field initializers run before the
        /// base constructor, so the array is already set at that point.
        /// </summary>
        private string[] keys = {
            "1", "2", "3",
            "4", "5", "6",
            "7", "8", "9",
            "-", "0", "."
            };
        public NumberKeypad()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Adds no behaviour over the base painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Forces four columns while Rows keeps the base default of 4, then places the characters
        /// left to right, wrapping after three. Example: i = 9 ('-') lands at row 3, column 0, and
        /// '.' lands at row 3, column 2.
        /// </summary>
        protected override void InitializeKeyboard()
        {
            // The Columns setter redraws here, before any key has been added.
            base.Columns = 4;
            int column = 0;
            int row = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                KeyboardKey key = new KeyboardKey();
                key.KeyStrokes = keys[i];
                key.Row = row;
                key.Column = column++;
                if (column == 3)
                {
                    column = 0;
                    row++;
                }
                base.Keys.Add(key);
            }

            // The special keys fill column 3 of rows 0 to 3; CANCEL maps to ESCAPE, and both it
            // and ENTER zero the idle Timer when pressed.
            KeyboardKey clear = new KeyboardKey();
            clear.Caption = "CLEAR";
            clear.SpecialKey = KeyboardKey.SpecialKeyCode.CLEAR;
            clear.Row = 0;
            clear.Column = 3;
            base.Keys.Add(clear);
            KeyboardKey back = new KeyboardKey();
            back.Caption = "BACKSPACE";
            back.SpecialKey = KeyboardKey.SpecialKeyCode.BACKSPACE;
            back.Row = 1;
            back.Column = 3;
            base.Keys.Add(back);
            KeyboardKey cancel = new KeyboardKey();
            cancel.Caption = "CANCEL";
            cancel.SpecialKey = KeyboardKey.SpecialKeyCode.ESCAPE;
            cancel.Row = 2;
            cancel.Column = 3;
            cancel.ButtonColor = Color.DarkRed;
            cancel.ButtonColorPressed = Color.Red;
            cancel.BorderColor = Color.White;
            cancel.TextColor = Color.White;
            base.Keys.Add(cancel);
            KeyboardKey enter = new KeyboardKey();
            enter.Caption = "ENTER";
            enter.SpecialKey = KeyboardKey.SpecialKeyCode.ENTER;
            enter.Row = 3;
            enter.Column = 3;
            enter.ButtonColor = Color.DarkGreen;
            enter.ButtonColorPressed = Color.Lime;
            enter.BorderColor = Color.White;
            enter.TextColor = Color.White;
            base.Keys.Add(enter);
            // The base call clears the press flag and draws the finished layout.
            base.InitializeKeyboard();
        }
    }
}
