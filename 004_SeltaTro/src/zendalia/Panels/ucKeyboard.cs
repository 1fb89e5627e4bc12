/*
 * Provides an on-screen entry panel with a header that shows the caption, an edit box that holds
 * the typed entry, and a touch keyboard whose layout is rebuilt in code for Qwerty, numeric and
 * symbol pages. Touch keys arrive through the keyboard's OnKeyPreview event. Physical key presses
 * can be routed into the same handler through ProcessKey and ProcessSpecialKey, so the editing
 * rules live in one place. That handler applies MaxLength, the numeric decimal-point rule and the
 * optional Mask, and raises OnEnter or OnCancel for the ENTER and CANCEL keys. HandleKeyPress is a
 * separate path that appends characters by mode alone, without Mask or MaxLength.
 */
using System;
using System.Windows.Forms;

namespace zendalia.Panels
{
    public class ucKeyboard : UserControl
    {
        #region Designer fields

        private SeltaTro.Controls.HeaderControl headerControl1;
        private SeltaTro.Controls.EditBox editBox1;
        private SeltaTro.Controls.CustomKeyboard customKeyboard1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Public events and member functions

        /// <summary>
        /// Signature shared by OnEnter and OnCancel; the sender passed is this control, so handlers
        /// can read Entry from it.
        /// </summary>
        public delegate void KeyPressDelegate(object sender);
        /// <summary>
        /// Occurs when ENTER key has been pressed
        /// </summary>
        public event KeyPressDelegate OnEnter;

        /// <summary>
        /// Occurs when ESC key has been pressed
        /// </summary>
        public event KeyPressDelegate OnCancel;

        /// <summary>
        /// Get/Set the dialog caption
        /// </summary>
        public string Caption
        {
            get { return headerControl1.Text; }
            set { headerControl1.Text = value; }
        }

        /// <summary>
        /// Get/Set the dialog entry value
        /// </summary>
        public string Entry
        {
            // Entry is the edit box's text itself, so every edit below reads and rewrites
            // editBox1.Text; there is no separate buffer.
            get { return editBox1.Text; }
            set { editBox1.Text = value; }

        }

        /// <summary>
        /// In the mask, '#' takes a digit, '@' an uppercase letter A to Z and '*' either, while any
        /// other character is a literal that FillMask writes into the entry by itself.
        /// </summary>
        string _Mask;
        public string Mask
        {
            get { return _Mask; }
            set
            {
                _Mask = value;
                // Setting a mask discards the current entry, then sets MaxLength to the mask
                // length and pre-fills any leading literals; a mask of "(###)" leaves the entry as
                // "(" before any key is pressed. A null or empty mask only clears the entry and
                // leaves MaxLength as it was.
                Entry = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    MaxLength = Mask.Length;
                    FillMask();

                }
            }
        }

        /// <summary>
        /// Zero or less means no limit in the key handler; only characters that come through
        /// OnKeyPreview, ProcessKey or ProcessSpecialKey are checked against it.
        /// </summary>
        int _MaxLength;
        public int MaxLength
        {
            get { return _MaxLength; }
            set { _MaxLength = value; }
        }

        public enum KeyboardMode { Qwerty = 0, Numeric = 1, };
        KeyboardMode _Mode;
        public KeyboardMode Mode
        {
            get { return _Mode; }
            set
            {
                _Mode = value;
                // Changing Mode rebuilds the whole key layout, discarding the symbol page or any
                // layout loaded by LoadCustomKeyboard.
                UpdateKeyboard();
            }
        }
        #endregion

        #region Private member

        /// <summary>
        /// Private field to store list of number keys
        /// </summary>
        string[] NumberKeys = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "-", "0", "." };

        /// <summary>
        /// Private field to store list of alpha keys
        /// </summary>
        string[] AlphaKeys = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
            "Q","W","E","R","T","Y","U","I","O","P",
            "A","S","D","F","G","H","J","K","L",".",
            "Z","X","C","V","B","N","M",","};

        /// <summary>
        /// Private field to store list of symobl keys
        /// </summary>
        string[] SymbolKeys = new string[] { "{", "}", "(", ")", "&", "*", "+", "-", "/", "?", "!", "@",
            "[","]","<",">",":", ";","%","$","#","^","'","~","|","\"","=","\\","_"};
        #endregion

        #region Construction

        public ucKeyboard()
        {
            // InitializeComponent must run first, because Entry and Mode write to the child
            // controls it creates.
            InitializeComponent();
            Entry = string.Empty;
            Mode = KeyboardMode.Qwerty; //default
            UpdateKeyboard();
        }

        public void LoadCustomKeyboard(string Filename)
        {
            // A missing file is ignored and the current layout stays; a later Mode change or
            // SYM/ABC switch clears Keys and replaces whatever was loaded.
            if (System.IO.File.Exists(Filename))
                customKeyboard1.LoadFromFile(Filename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Controls are added fill-first because WinForms docks starting from the last-added
        /// control: the header takes the top, the edit box the strip under it, and the keyboard
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.customKeyboard1 = new SeltaTro.Controls.CustomKeyboard();
            this.editBox1 = new SeltaTro.Controls.EditBox();
            this.headerControl1 = new SeltaTro.Controls.HeaderControl();
            this.SuspendLayout();
            // 
            // customKeyboard1
            // 
            this.customKeyboard1.BackColor = System.Drawing.Color.Gainsboro;
            this.customKeyboard1.Columns = 3;
            this.customKeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customKeyboard1.Location = new System.Drawing.Point(0, 116);
            this.customKeyboard1.Name = "customKeyboard1";
            this.customKeyboard1.Radius = 8;
            this.customKeyboard1.Rows = 4;
            this.customKeyboard1.Size = new System.Drawing.Size(547, 258);
            this.customKeyboard1.Spacing = 2;
            this.customKeyboard1.TabIndex = 4;
            this.customKeyboard1.TechPassword = null;
            this.customKeyboard1.Text = "customKeyboard1";
            this.customKeyboard1.Timer = 0;
            this.customKeyboard1.UserPassword = null;
            this.customKeyboard1.OnKeyPreview += new SeltaTro.Controls.CustomKeyboard.KeyPreviewHandler(this.customKeyboard1_OnKeyPreview);
            // 
            // editBox1
            // 
            this.editBox1.BackColor = System.Drawing.Color.White;
            this.editBox1.BorderColor = System.Drawing.Color.Black;
            this.editBox1.BorderWidth = 0;
            this.editBox1.Caption = null;
            this.editBox1.CursorStyle = SeltaTro.CursorStyle.None;
            this.editBox1.DataType = SeltaTro.EditValueType.String;
            this.editBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.editBox1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular);
            this.editBox1.Keyboard = SeltaTro.Controls.KeypoardType.None;
            this.editBox1.Location = new System.Drawing.Point(0, 62);
            this.editBox1.Name = "editBox1";
            this.editBox1.PasswordChar = '\0';
            this.editBox1.SelectionLength = 0;
            this.editBox1.SelectionStart = 0;
            this.editBox1.Size = new System.Drawing.Size(547, 54);
            this.editBox1.TabIndex = 1;
            // 
            // headerControl1
            // 
            this.headerControl1.ArrowColor = System.Drawing.Color.Green;
            this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.headerControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.headerControl1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.headerControl1.BorderColor = System.Drawing.Color.Black;
            this.headerControl1.BorderWidth = 0;
            this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.headerControl1.ForeColor = System.Drawing.Color.White;
            this.headerControl1.HighlightColor = System.Drawing.Color.White;
            this.headerControl1.Icon = null;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Offset = 1;
            this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
            this.headerControl1.SelectedItemIndex = 0;
            this.headerControl1.ShadowColor = System.Drawing.Color.DimGray;
            this.headerControl1.ShowCloseButton = false;
            this.headerControl1.Size = new System.Drawing.Size(547, 62);
            this.headerControl1.TabIndex = 0;
            this.headerControl1.Text = "headerControl1";
            this.headerControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // ucKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.customKeyboard1);
            this.Controls.Add(this.editBox1);
            this.Controls.Add(this.headerControl1);
            this.Name = "ucKeyboard";
            this.Size = new System.Drawing.Size(547, 374);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private and protected event handlers
        private void customKeyboard1_MouseDown(object sender, MouseEventArgs e)
        {
            editBox1.Focus();
        }

        /// <summary>
        /// Only Enter and Back are given a special code here. The built key goes through the same
        /// handler as on-screen keys, so Enter raises OnEnter and Back trims the entry.
        /// </summary>
        public void ProcessSpecialKey(KeyEventArgs e)
        {
            SeltaTro.Controls.KeyboardKey k = new SeltaTro.Controls.KeyboardKey();
            //ENTER AND BACKSPACE KEYS
            if (e.KeyCode == Keys.Enter) k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ENTER;
            if (e.KeyCode == Keys.Back) k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE;
            SeltaTro.Controls.KeyPreviewArgs args = new SeltaTro.Controls.KeyPreviewArgs(k);
            customKeyboard1_OnKeyPreview(args);
        }

        /// <summary>
        /// Carriage return becomes ENTER, character 8 becomes BACKSPACE, and anything else becomes
        /// a one-character keystroke, which then passes the same MaxLength, decimal and mask checks
        /// as an on-screen tap.
        /// </summary>
        public void ProcessKey(KeyPressEventArgs e)
        {
            SeltaTro.Controls.KeyboardKey k = new SeltaTro.Controls.KeyboardKey();

            //ENTER AND BACKSPACE KEYS
            if (e.KeyChar == '\r') k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ENTER;
            else if (e.KeyChar == 8) k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE;
            else k.KeyStrokes = string.Format("{0}", e.KeyChar);    //VALID KEYSTROKES
            SeltaTro.Controls.KeyPreviewArgs args = new SeltaTro.Controls.KeyPreviewArgs(k);
            customKeyboard1_OnKeyPreview(args);
        }

        void customKeyboard1_OnKeyPreview(SeltaTro.Controls.KeyPreviewArgs args)
        {
            // Dispatch is by SpecialKey, and a key without one of the listed codes is treated as
            // text. For text, a key is dropped once a positive MaxLength is reached. Without a
            // mask in Numeric mode, a second '.' is dropped and a first '.' on an empty entry
            // becomes "0.", so "." then "5" gives "0.5".
            args.Ignore = true; //we handle all key presses

            //Allow switching between symbols and alphabets
            if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F1)
            {
                // F1 is the SYM key and F2 the ABC key; both rebuild the layout but keep Mode and
                // Columns, so the symbol page uses the Qwerty grid.
                AddSymbolKeys();
            }

            //Allow switching between symbols and alphabets
            else if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F2)
            {
                AddAlphaKeys();
            }
            //Handle ENTER keypress
            else if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ENTER)
            {
                // The event is raised only when a handler is attached, and the entry is left
                // unchanged.
                if (OnEnter != null)
                {
                    OnEnter(this);
                }
            }
            else if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ESCAPE)
            {
                if (OnCancel != null)
                {
                    OnCancel(this);
                }
            }
            //Allow cation to clear entry
            else if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.CLEAR)
            {
                // After clearing, FillMask restores the mask's leading literals, so the entry
                // starts in the same state as when the mask was set.
                Entry = string.Empty;

                FillMask();
            }
            // Use hit backspace to step-back in entry
            else if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE)
            {
                // Backspace on an empty entry does nothing.
                if (!string.IsNullOrEmpty(Entry))
                    Entry = Entry.Substring(0, Entry.Length - 1);
            }

            //Process characters entered by the keyboard
            else
            {
                // Check if we have reached the max length
                if (MaxLength > 0 && Entry.Length >= MaxLength) System.Diagnostics.Trace.WriteLine("Max Length Reached");
                else if (string.IsNullOrEmpty(Mask))
                {
                    // Allow just one decimal point for floating point entry
                    if (args.key.KeyStrokes == "." && Mode == KeyboardMode.Numeric)
                    {
                        // Ignore if entry already contains a decimal point
                        if (Entry.IndexOf('.') > 0) return;
                        // Add leading zero if a decimal point is the first key entered
                        if (Entry.Length == 0) Entry += "0.";
                        // Add decimal point
                        else Entry += '.';
                    }
                    // Append if there is no mask
                    else Entry += args.key.KeyStrokes;
                }
                // Mask filtering
                else
                {
                    //handle key presses when entry length<mask.length
                    if (Entry.Length >= Mask.Length) return;

                    // Get current mask character
                    char MaskChar = Mask[Entry.Length];
                    System.Diagnostics.Trace.WriteLine(string.Format("Mask character: {0}", MaskChar));

                    // Only the first character of the keystroke is tested against the mask; the
                    // SPACE key's " " matches no placeholder and is dropped.
                    char k = args.key.KeyStrokes[0];
                    System.Diagnostics.Trace.WriteLine(string.Format("Key pressed: {0}", k));



                    // Number mask character
                    if (MaskChar == '#')
                    {
                        // With mask "##-@@", keys 1 and 2 give "12", and the FillMask call below
                        // appends the literal '-' to give "12-"; a lowercase 'a' at position 3 is
                        // then rejected because '@' accepts only A to Z.
                        if (k >= '0' && k <= '9') Entry += k;
                    }

                    // Letter mask character
                    if (MaskChar == '@')
                    {
                        // A rejected key still reaches FillMask, which changes nothing because the
                        // next mask character is still a placeholder.
                        if (k >= 'A' && k <= 'Z') Entry += k;
                    }

                    // Wild card mask character
                    if (MaskChar == '*')
                    {
                        // Ignore symbols
                        if ((k >= '0' && k <= '9') || (k >= 'A' && k <= 'Z'))
                            Entry += k;
                    }

                    // Fill mask
                    FillMask();

                }
            }
        }

        /// <summary>
        /// Appends mask literals from the current entry position up to the next placeholder or the
        /// end of the mask. It runs after each key so the entry never stops in front of a literal.
        /// It does nothing when there is no mask or the entry is already full.
        /// </summary>
        public void FillMask()
        {
            if (string.IsNullOrEmpty(Mask)) return;
            if (Entry.Length < Mask.Length)
            {
                System.Diagnostics.Trace.WriteLine("Fill mask");
                //Get current mask character
                char MaskChar = Mask[Entry.Length];
                System.Diagnostics.Trace.WriteLine(string.Format("Mask character: {0}", MaskChar));

                // Add masked characters that are not special characters
                while (MaskChar != '#' && MaskChar != '@' && MaskChar != '*' && Mask.Length > Entry.Length)
                {
                    Entry += MaskChar;
                    // The bound check keeps Mask from being indexed past its end once the entry
                    // fills the mask, and the loop condition then stops the loop.
                    if (Mask.Length > Entry.Length) MaskChar = Mask[Entry.Length];
                }
            }
        }

        void UpdateKeyboard()
        {
            customKeyboard1.Rows = 4;   

            // In both modes the last two columns are kept for BACKSPACE, CANCEL and ENTER. Numeric
            // therefore gets 3 key columns, placing the 12 number keys in 4 rows, and Qwerty gets
            // 10.
            if (Mode == KeyboardMode.Numeric) 
            {
                customKeyboard1.Columns = 5;
                AddNumberKeys();
            }
            else
            {
                customKeyboard1.Columns = 12;
                AddAlphaKeys();
            }

        }
        /// <summary>
        /// Places the three control keys, each two cells wide, in rows 0 to 2 of the last two
        /// columns. It reads Columns, so Columns must be set before it is called. Row 3 of those
        /// columns stays free for SPACE.
        /// </summary>
        void AddSpecialKeys()
        {
            // BACKSPACE key on top row
            SeltaTro.Controls.KeyboardKey k = new SeltaTro.Controls.KeyboardKey();
            k.Caption = "BACKSPACE";
            k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.BACKSPACE;
            k.Row = 0;
            k.Column = customKeyboard1.Columns - 2;
            k.Width = 2;
            customKeyboard1.Keys.Add(k);

            // CANCEL key
            k = new SeltaTro.Controls.KeyboardKey();
            k.Caption = "CANCEL";
            k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ESCAPE;
            k.Row = 1;
            k.Column = customKeyboard1.Columns - 2;
            k.ButtonColor = System.Drawing.Color.DarkRed;
            k.ButtonColorPressed = System.Drawing.Color.Red;
            k.BorderColor = System.Drawing.Color.White;
            k.TextColor = System.Drawing.Color.White;

            k.Width = 2;
            customKeyboard1.Keys.Add(k);

            // ENTER key
            k = new SeltaTro.Controls.KeyboardKey();
            k.Caption = "ENTER";
            k.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.ENTER;
            k.Row = 2;
            k.Column = customKeyboard1.Columns - 2;
            k.ButtonColor = System.Drawing.Color.DarkGreen;
            k.ButtonColorPressed = System.Drawing.Color.Lime;
            k.BorderColor  = System.Drawing.Color.White;
            k.TextColor = System.Drawing.Color.White;
            k.Width = 2;
            customKeyboard1.Keys.Add(k);
        }
        /// <summary>
        /// Lays keys row by row into the columns left of the control keys, and an empty string
        /// leaves a blank cell. With Columns 5 the keys fill columns 0 to 2, so "1 2 3" sits in row
        /// 0 and "- 0 ." in row 3.
        /// </summary>
        void AddNumberKeys()
        {
            int row = 0;
            int col = 0;

            try
            {
                // EndUpdate is in the finally block, so the keyboard leaves update mode even if
                // adding a key throws.
                customKeyboard1.BeginUpdate();
                customKeyboard1.Keys.Clear();
                AddSpecialKeys();

                for (int i = 0; i < NumberKeys.Length; i++)
                {
                    if (string.IsNullOrEmpty(NumberKeys[i])) col++;
                    else
                    {
                        SeltaTro.Controls.KeyboardKey k = new SeltaTro.Controls.KeyboardKey();
                        k.KeyStrokes = NumberKeys[i];
                        k.Row = row;
                        k.Column = col++;
                        customKeyboard1.Keys.Add(k);
                    }
                    if (col >= (customKeyboard1.Columns - 2)) { col = 0; row++; }
                }
            }
            finally
            {
                customKeyboard1.EndUpdate();
            }
        }

        /// <summary>
        /// With Columns 12, the 38 keys fill rows 0 to 2 with 10 each and row 3 with 8 (Z to ',').
        /// That leaves row 3 columns 8 and 9 for SYM and 10 and 11 for SPACE.
        /// </summary>
        void AddAlphaKeys()
        {
            int row = 0;
            int col = 0;

            try
            {
                customKeyboard1.BeginUpdate();
                customKeyboard1.Keys.Clear();
                AddSpecialKeys();
                for (int i = 0; i < AlphaKeys.Length; i++)
                {
                    if (string.IsNullOrEmpty(AlphaKeys[i])) col++;
                    else
                    {
                        SeltaTro.Controls.KeyboardKey k = new SeltaTro.Controls.KeyboardKey();
                        k.KeyStrokes = AlphaKeys[i];
                        k.Row = row;
                        k.Column = col++;
                        customKeyboard1.Keys.Add(k);
                    }
                    if (col >= (customKeyboard1.Columns - 2)) { col = 0; row++; }
                }

                // SYMBOL key
                SeltaTro.Controls.KeyboardKey s = new SeltaTro.Controls.KeyboardKey();
                s.Caption = "SYM";
                s.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F1;
                s.Row = 3;
                s.Column = customKeyboard1.Columns - 4;
                s.Width = 2;
                customKeyboard1.Keys.Add(s);


                //Space character
                s = new SeltaTro.Controls.KeyboardKey();
                s.Caption = "SPACE";
                s.KeyStrokes = " ";
                s.Row = 3;
                s.Column = customKeyboard1.Columns - 2;
                s.Width = 2;
                customKeyboard1.Keys.Add(s);
            }
            finally
            {
                customKeyboard1.EndUpdate();
            }
        }
        /// <summary>
        /// The page is built with the current Columns, which is 12 when reached from the SYM key.
        /// The 29 symbols fill rows 0 and 1 and nine cells of row 2, and ABC and SPACE take the
        /// same row 3 cells as SYM and SPACE.
        /// </summary>
        void AddSymbolKeys()
        {
            int row = 0;
            int col = 0;

            try
            {
                customKeyboard1.BeginUpdate();
                customKeyboard1.Keys.Clear();
                AddSpecialKeys();
                for (int i = 0; i < SymbolKeys.Length; i++)
                {
                    if (string.IsNullOrEmpty(SymbolKeys[i])) col++;
                    else
                    {
                        SeltaTro.Controls.KeyboardKey k = new SeltaTro.Controls.KeyboardKey();
                        k.KeyStrokes = SymbolKeys[i];
                        k.Row = row;
                        k.Column = col++;
                        customKeyboard1.Keys.Add(k);
                    }
                    if (col >= (customKeyboard1.Columns - 2)) { col = 0; row++; }
                }

                // ALPHA key
                SeltaTro.Controls.KeyboardKey a = new SeltaTro.Controls.KeyboardKey();
                a.Caption = "ABC";
                a.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F2;
                a.Row = 3;
                a.Column = customKeyboard1.Columns - 4;
                a.Width = 2;
                customKeyboard1.Keys.Add(a);

                //Space character
                a = new SeltaTro.Controls.KeyboardKey();
                a.Caption = "SPACE";
                a.KeyStrokes = " ";
                a.Row = 3;
                a.Column = customKeyboard1.Columns - 2;
                a.Width = 2;
                customKeyboard1.Keys.Add(a);


            }
            finally
            {
                customKeyboard1.EndUpdate();
            }
        }
        #endregion

        #region Public and Overridable functions

        public void FocusEditor()
        {
            if (!editBox1.Focused) editBox1.Focus();
        }
        /// <summary>
        /// Unlike ProcessKey, this appends directly. Qwerty accepts printable ASCII 32 to 126 and
        /// Numeric accepts digits, '.' and '-'. Neither mode checks Mask, MaxLength or duplicate
        /// decimal points.
        /// </summary>
        public void HandleKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (Mode == KeyboardMode.Qwerty)
                {
                    if (e.KeyChar >= 32 && e.KeyChar <= 126) Entry += e.KeyChar;
                }
                else
                {
                    if (e.KeyChar == '.' || e.KeyChar == '-' || (e.KeyChar >= '0' && e.KeyChar <= '9')) Entry += e.KeyChar;
                }
                // Enter and Escape invoke the events directly, and any exception raised here,
                // including from the handlers, goes to ErrorDialog.ShowException instead of the
                // caller.
                if (e.KeyChar == '\r') OnEnter(this);
                if (e.KeyChar == 8 && !string.IsNullOrEmpty(Entry)) Entry = Entry.Substring(0, Entry.Length - 1);
                if (e.KeyChar == 27) OnCancel(this);
            }
            catch (System.Exception exp)
            { SeltaTro.Forms.ErrorDialog.ShowException(exp); }
        }
        #endregion
    }
}
