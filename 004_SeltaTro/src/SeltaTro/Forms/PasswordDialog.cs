/*
 * Shows a full-screen numeric password prompt with an on-screen keypad and returns what was typed.
 * GetPassword is the entry point: it opens the dialog modally and reads the text box after the
 * dialog closes. Enter and Escape key presses close the dialog with OK or Cancel. A one-shot timer
 * started when the dialog is shown moves focus to the text box.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Utility;
using SeltaTro.Controls;

namespace SeltaTro.Forms
{
    public partial class PasswordDialog : BaseDialog
    {
        /// <summary>
        /// Laid out row by row, three to a row; an empty string is a gap that gets no key but still
        /// takes a grid cell.
        /// </summary>
        string[] keys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "", "0", "" };

        public PasswordDialog()
        {
            InitializeComponent();
            InitializeKeyboard();
        }

        public string Password
        {
            get 
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        /// <summary>
        /// Digits fill columns 1 to 3: the column advances after every entry and wraps to 1 on a
        /// new row when it reaches 4. Trace: index 9 is a gap at row 3 column 1, "0" lands at row 3
        /// column 2, and index 11 is a gap at column 3. Column 4 then holds CLEAR, BACKSPACE,
        /// CANCEL and ENTER on rows 0 to 3.
        /// </summary>
        protected void InitializeKeyboard()
        {
            customKeyboard1.Columns = 6;
            
            int column = 1, row = 0;

            for (int i = 0; i < keys.Length; i++)
            {
                if (string.IsNullOrEmpty(keys[i]) == false)
                {
                    KeyboardKey key = new KeyboardKey();
                    key.KeyStrokes = keys[i];
                    key.Row = row;
                    key.Column = column;
                    customKeyboard1.Keys.Add(key);
                }
                column++;

                if (column == 4)
                {
                    column = 1;
                    row++;
                }
            }

            KeyboardKey clear = new KeyboardKey();
            clear.Caption = "CLEAR";
            clear.SpecialKey = KeyboardKey.SpecialKeyCode.CLEAR;
            clear.Row = 0;
            clear.Column = 4;
            customKeyboard1.Keys.Add(clear);

            KeyboardKey backspace = new KeyboardKey();
            backspace.Caption = "BACKSPACE";
            backspace.SpecialKey = KeyboardKey.SpecialKeyCode.BACKSPACE;
            backspace.Row = 1;
            backspace.Column = 4;
            customKeyboard1.Keys.Add(backspace);

            KeyboardKey cancel = new KeyboardKey();
            cancel.Caption = "CANCEL";
            cancel.SpecialKey = KeyboardKey.SpecialKeyCode.ESCAPE;
            cancel.Row = 2;
            cancel.Column = 4;
            cancel.ButtonColor = System.Drawing.Color.DarkRed;
            cancel.ButtonColorPressed = System.Drawing.Color.Red;
            cancel.BorderColor = System.Drawing.Color.White;
            cancel.TextColor = System.Drawing.Color.White;
            customKeyboard1.Keys.Add(cancel);

            KeyboardKey ok = new KeyboardKey();
            ok.Caption = "ENTER";
            ok.SpecialKey = KeyboardKey.SpecialKeyCode.ENTER;
            ok.Row = 3;
            ok.Column = 4;
            ok.ButtonColor = System.Drawing.Color.DarkGreen;
            ok.ButtonColorPressed = System.Drawing.Color.Lime;
            ok.BorderColor = System.Drawing.Color.White;
            ok.TextColor = System.Drawing.Color.White;
            customKeyboard1.Keys.Add(ok);


            // Keys are added after InitializeComponent has run, so the keyboard is drawn again to
            // show them.
            customKeyboard1.Init();
        }

        /// <summary>
        /// The keypad timeout comes from local settings (Keyboard/TimeOut, 30 if absent). Any
        /// result other than OK returns an empty string, so a cancel and an empty entry look the
        /// same to the caller, and the using block disposes the form either way.
        /// </summary>
        public static string GetPassword()
        {
            using (PasswordDialog frm = new PasswordDialog())
            {
                frm.customKeyboard1.Timer = LocalSettings.ReadInt("Keyboard", "TimeOut", 30);
                frm.Password = string.Empty;

                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                    return frm.Password;

                return string.Empty;
            }
        }

        /// <summary>
        /// Focus is moved on the first timer tick, not here, and the tick handler disables the
        /// timer so it fires only once.
        /// </summary>
        private void PasswordDialog_OnShown(object sender)
        {
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            textBox1.Focus();
        }

        private void PasswordDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Clear) textBox1.Text = string.Empty;
        }

        /// <summary>
        /// Carriage return accepts and escape cancels, and assigning DialogResult closes the modal
        /// form.
        /// </summary>
        private void PasswordDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) DialogResult = DialogResult.OK;
            if (e.KeyChar == (char)27) DialogResult = DialogResult.Cancel;
        }
    }
}
