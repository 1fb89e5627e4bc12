/*
 * Builds an on-screen touch keyboard on top of CustomKeyboard, with three layouts: lowercase,
 * uppercase and symbols. Changing Mode rebuilds the key list through InitializeKeyboard and
 * repaints the control. Mode can be set directly or through the SHIFT, ?123 and ABC keys, which
 * KeyPressed intercepts. Each layout is read from its own .KB file under the serial number's
 * KEYBOARDS folder if that file exists. Otherwise it is generated from the hard-coded caption
 * arrays plus fixed special keys and then saved, so the file is what every later build of that
 * layout uses.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SeltaTro.Garvevo;
using System.IO;

namespace SeltaTro.Controls
{
    public class AlphaKeypad : CustomKeyboard {

        /// <summary>
        /// Alpha is the lowercase layout, Shift the uppercase one and Symbols the digits and
        /// punctuation one; each is backed by its own template file.
        /// </summary>
        public enum KeyboardMode {
            Alpha = 0,
            Symbols = 1,
            Shift = 2
        }

        /// <summary>
        /// Cells are indexed [row, column]. An empty string leaves a cell free for a special key:
        /// the blanks at row 2, columns 7 and 8, are later filled by the two-column BACKSPACE key.
        /// </summary>
        private string[,] alpha_keys = new string[,] {{"q","w","e","r","t","y","u","i","o","p"},
                                                  { "a","s","d","f","g","h","j","k","l",","},
                                                  {"z","x","c","v","b","n","m","","","."}};

        /// <summary>
        /// Has the same shape and blank cells as alpha_keys, so the uppercase layout places its
        /// special keys at identical positions.
        /// </summary>
        private string[,] shift_keys = new string[,] {{"Q","W","E","R","T","Y","U","I","O","P"},
                                                  { "A","S","D","F","G","H","J","K","L",","},
                                                  { "Z","X","C","V","B","N","M","","","."}};
    
                                        

        /// <summary>
        /// Four rows of ten cells. The blanks at row 2, columns 6 and 7, receive the { and } keys,
        /// and the blanks at row 3, columns 8 and 9, receive BACKSPACE.
        /// </summary>
        private string[,] symbol_keys = new string[,] {{"1","2","3","4","5","6","7","8","9","0"},
                                                   {"!","@","#","$","%","^","&","*","(",")"},
                                                       {"~",".","-","_","+","=","","",":",";"},
                                                       {"|","\\","/","?","\"","'","<",">","",""}};
                                                     

        /// <summary>
        /// The keypad starts in Shift, so the first layout built is uppercase. Assigning Shift
        /// again does nothing, because the Mode setter ignores unchanged values.
        /// </summary>
        private KeyboardMode _Mode = KeyboardMode.Shift;

        /// <summary>
        /// InitializeKeyboard creates this folder on demand, before any template is saved into it.
        /// </summary>
        private string KeyboardPath;

        /// <summary>
        /// Despite its name, this path is used for Shift (uppercase) mode; Alpha mode uses
        /// LowerCaseKeyboardTemplate.
        /// </summary>
        private string AlphaKeyboardTemplate;
        private string LowerCaseKeyboardTemplate;
        private string SymbolKeyboardTemplate;

        private System.ComponentModel.IContainer components = null;

		public AlphaKeypad()
		{
            // All paths are fixed once, here, from ScaleManager.ExternFolder and SERIAL_NUMBER.
            // The appended part uses Windows backslashes, and later changes to those values do not
            // move the files this keypad reads or writes.
            KeyboardPath = Path.Combine(ScaleManager.ExternFolder, ScaleManager.SERIAL_NUMBER+@"\KEYBOARDS");

            AlphaKeyboardTemplate = Path.Combine(ScaleManager.ExternFolder, ScaleManager.SERIAL_NUMBER + @"\KEYBOARDS\UPPER_CASE.KB");
            LowerCaseKeyboardTemplate = Path.Combine(ScaleManager.ExternFolder, ScaleManager.SERIAL_NUMBER + @"\KEYBOARDS\LOWER_CASE.KB");
            SymbolKeyboardTemplate = Path.Combine(ScaleManager.ExternFolder, ScaleManager.SERIAL_NUMBER + @"\KEYBOARDS\SYMBOL_KEYS.KB");

			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion


        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// The setter acts only on a real change: it stores the mode, rebuilds the keys and calls
        /// Refresh so the new layout is drawn at once.
        /// </summary>
        public KeyboardMode Mode {
            get {
                return _Mode;
            }
            set {
                if (_Mode != value) {
                    _Mode = value;
                    InitializeKeyboard();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// The three layout-switching keys are consumed here and never reach base.KeyPressed; every
        /// other key is passed to the base class.
        /// </summary>
        protected override void KeyPressed(KeyboardKey key) {
            switch (key.SpecialKey) {
                case KeyboardKey.SpecialKeyCode.ARROW_DOWN: {
                        Mode = KeyboardMode.Symbols;
                        break;
                    }
                case KeyboardKey.SpecialKeyCode.ARROW_UP: {
                        Mode = KeyboardMode.Alpha;
                        break;
                    }
                // SHIFT toggles between Alpha and Shift. From any mode other than Alpha, including
                // Symbols, it switches to Alpha.
                case KeyboardKey.SpecialKeyCode.SHIFT: {
                    if (Mode == KeyboardMode.Alpha) Mode = KeyboardMode.Shift;
                    else Mode = KeyboardMode.Alpha;
                        break;
                    }
                default:
                    base.KeyPressed(key);
                    break;
            }
        }

        /// <summary>
        /// Clears and rebuilds Keys for the current Mode inside BeginUpdate/EndUpdate. If file or
        /// directory I/O throws, the finally block still calls EndUpdate, but the exception
        /// propagates and base.InitializeKeyboard is skipped.
        /// </summary>
        protected override void InitializeKeyboard() {
           
             try
            {
                BeginUpdate();

                if (!Directory.Exists(KeyboardPath)) Directory.CreateDirectory(KeyboardPath);

                // Clearing first ensures that a loaded file or a generated layout replaces the
                // previous keys instead of adding to them.
                Keys.Clear();
                KeyboardKey key;

                if (Mode == KeyboardMode.Alpha)
                {
                    // An existing file takes full precedence. Edits to the arrays or special keys
                    // below only take effect once that .KB file is removed.
                    if (File.Exists(LowerCaseKeyboardTemplate)) LoadFromFile(LowerCaseKeyboardTemplate);
                    else
                    {
                        // An extra row below the caption grid holds the special-key bar. For
                        // example, 3 caption rows give Rows = 4, with the bar at row index 3, and
                        // Columns = 10.
                        this.Rows = alpha_keys.GetLength(0) + 1;
                        this.Columns = alpha_keys.GetLength(1);

                        for (int r = 0; r < alpha_keys.GetLength(0); r++)
                        {
                            for (int c = 0; c < alpha_keys.GetLength(1); c++)
                            {
                                string caption = alpha_keys[r, c];
                                // Empty cells get no key, which leaves gaps where the special keys
                                // are positioned afterwards.
                                if (!string.IsNullOrEmpty(caption))
                                {
                                    key = new KeyboardKey();
                                    // Grid keys set KeyStrokes, while the special keys below set
                                    // Caption and SpecialKey instead.
                                    key.KeyStrokes = caption;
                                    key.Row = r;
                                    key.Column = c;

                                    if (caption == " ") key.Width = 2;
                                    this.Keys.Add(key);
                                }
                            }
                        }

                        // The bottom bar's ten columns are filled by five keys, each two columns
                        // wide: CANCEL 0–1, SHIFT 2–3, SPACE 4–5, ?123 6–7, ENTER 8–9.
                        key = new KeyboardKey();
                        key.Caption = "SHIFT";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.SHIFT;
                        key.Row = 3;
                        key.Column = 2;
                        key.Width = 2;
                        this.Keys.Add(key);
                        key = new KeyboardKey();

                        key.Caption = "BACKSPACE";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.BACKSPACE;
                        // Spanning columns 7–8 of the last caption row, BACKSPACE fills the two
                        // blank cells; column 9 keeps the "." key.
                        key.Row = 2;
                        key.Column = 7;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "SPACE";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.SPACE;
                        key.Row = 3;
                        key.Column = 4;
                        key.Width = 2;

                        key.ButtonColor = Color.White;
                        key.BorderColor = Color.Black;
                        key.ButtonColorPressed = Color.RoyalBlue;
                        key.TextColor = Color.Black;
                        key.TextColorPressed = Color.White;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "?123";
                        // ?123 emits ARROW_DOWN, which KeyPressed turns into a switch to Symbols.
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ARROW_DOWN;
                        key.Row = 3;
                        key.Column = 6;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "CANCEL";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ESCAPE;
                        key.Row = 3;
                        key.Column = 0;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkRed;
                        key.ButtonColorPressed = Color.Red;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "ENTER";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ENTER;
                        key.Row = 3;
                        key.Column = 8;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkGreen;
                        key.ButtonColorPressed = Color.Lime;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);

                        // Saving after generation means the next build of this mode loads the file
                        // instead of regenerating it.
                        SaveToFile(LowerCaseKeyboardTemplate);
                    }
                }
                // Mirrors the Alpha branch with shift_keys and the uppercase template. Because the
                // positions are the same, the SHIFT key stays in place while toggling.
                if (Mode == KeyboardMode.Shift)
                {
                    if (File.Exists(AlphaKeyboardTemplate)) LoadFromFile(AlphaKeyboardTemplate);
                    else
                    {
                        // shift_keys has 3 rows, so Rows = 4 and the special-key bar sits at row
                        // index 3.
                        this.Rows = shift_keys.GetLength(0) + 1;
                        this.Columns = shift_keys.GetLength(1);

                        for (int r = 0; r < shift_keys.GetLength(0); r++)
                        {
                            for (int c = 0; c < shift_keys.GetLength(1); c++)
                            {
                                string caption = shift_keys[r, c];
                                if (!string.IsNullOrEmpty(caption))
                                {
                                    key = new KeyboardKey();
                                    key.KeyStrokes = caption;
                                    key.Row = r;
                                    key.Column = c;

                                    if (caption == " ") key.Width = 2;
                                    this.Keys.Add(key);
                                }
                            }
                        }

                        key = new KeyboardKey();
                        key.Caption = "SHIFT";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.SHIFT;
                        key.Row = 3;
                        key.Column = 2;
                        key.Width = 2;
                        this.Keys.Add(key);
                        key = new KeyboardKey();

                        key.Caption = "BACKSPACE";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.BACKSPACE;
                        key.Row = 2;
                        key.Column = 7;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "SPACE";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.SPACE;
                        key.Row = 3;
                        key.Column = 4;
                        key.Width = 2;

                        key.ButtonColor = Color.White;
                        key.BorderColor = Color.Black;
                        key.ButtonColorPressed = Color.RoyalBlue;
                        key.TextColor = Color.Black;
                        key.TextColorPressed = Color.White;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "?123";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ARROW_DOWN;
                        key.Row = 3;
                        key.Column = 6;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "CANCEL";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ESCAPE;
                        key.Row = 3;
                        key.Column = 0;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkRed;
                        key.ButtonColorPressed = Color.Red;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "ENTER";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ENTER;
                        key.Row = 3;
                        key.Column = 8;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkGreen;
                        key.ButtonColorPressed = Color.Lime;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);
                        // Once this file exists, the uppercase layout is always loaded from it.
                        SaveToFile(AlphaKeyboardTemplate);
                    }
                }
                if (Mode == KeyboardMode.Symbols)
                {
                    if (File.Exists(SymbolKeyboardTemplate)) LoadFromFile(SymbolKeyboardTemplate);
                    else
                    {
                        // Four caption rows give Rows = 5, so every special key in this bar uses
                        // row index 4.
                        this.Rows = symbol_keys.GetLength(0) + 1;
                        this.Columns = symbol_keys.GetLength(1);

                        for (int r = 0; r < symbol_keys.GetLength(0); r++)
                        {
                            for (int c = 0; c < symbol_keys.GetLength(1); c++)
                            {
                                string caption = symbol_keys[r, c];
                                if (!string.IsNullOrEmpty(caption))
                                {
                                    key = new KeyboardKey();
                                    key.KeyStrokes = caption;
                                    key.Row = r;
                                    key.Column = c;

                                    if (caption == " ") key.Width = 2;
                                    this.Keys.Add(key);
                                }
                            }
                        }

                        // ABC emits ARROW_UP, which KeyPressed maps to Alpha, so leaving Symbols
                        // always lands on lowercase rather than uppercase.
                        key = new KeyboardKey();
                        key.Caption = "ABC";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ARROW_UP;
                        key.Row = 4;
                        key.Column = 6;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkGreen;
                        key.ButtonColorPressed = Color.Lime;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        // CLEAR takes the columns 2–3 slot that SHIFT occupies in the letter
                        // layouts.
                        key.Caption = "CLEAR";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.CLEAR;
                        key.Row = 4;
                        key.Column = 2;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "BACKSPACE";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.BACKSPACE;
                        // BACKSPACE sits at row 3, columns 8–9, filling the two blank cells at the
                        // end of the last symbol row.
                        key.Row = 3;
                        key.Column = 8;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "SPACE";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.SPACE;
                        key.Row = 4;
                        key.Column = 4;
                        key.Width = 2;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "CANCEL";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ESCAPE;
                        key.Row = 4;
                        key.Column = 0;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkRed;
                        key.ButtonColorPressed = Color.Red;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "ENTER";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.ENTER;
                        key.Row = 4;
                        key.Column = 8;
                        key.Width = 2;
                        key.ButtonColor = Color.DarkGreen;
                        key.ButtonColorPressed = Color.Lime;
                        key.BorderColor = Color.White;
                        key.TextColor = Color.White;
                        this.Keys.Add(key);

                        // The braces use SpecialKey codes rather than KeyStrokes. Each is one
                        // column wide and fills one of the blanks at row 2, columns 6 and 7.
                        key = new KeyboardKey();
                        key.Caption = "{";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.LEFT_BRACE;
                        key.Row = 2;
                        key.Column = 6;
                        this.Keys.Add(key);

                        key = new KeyboardKey();
                        key.Caption = "}";
                        key.SpecialKey = KeyboardKey.SpecialKeyCode.RIGHT_BRACE;
                        key.Row = 2;
                        key.Column = 7;
                        this.Keys.Add(key);

                        // Once saved, the symbol layout is always loaded from this file.
                        SaveToFile(SymbolKeyboardTemplate);
                    }
                }
            }
            finally
            {
                // Pairs with the BeginUpdate at the start of the try block, whichever branch ran
                // or failed.
                EndUpdate();
            }
            // Runs only after the key list is complete and EndUpdate has been called.
            base.InitializeKeyboard();
        }
	}
}
