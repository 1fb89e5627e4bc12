using System.Drawing;

namespace SeltaTro.Controls
{
    /// <summary>One key of a CustomKeyboard: its cell in the key grid, look, and what pressing it types.</summary>
    public class KeyboardKey
    {
        /// <summary>Keys with an action of their own; stored by number in the keyboard (.KB) files.</summary>
        public enum SpecialKeyCode { NONE, ENTER, ESCAPE, BACKSPACE, DELETE, CLEAR, SPACE, SHIFT, LEFT_BRACE, RIGHT_BRACE, ARROW_UP, ARROW_DOWN, F1, F2, LOGO }

        string _Caption;
        /// <summary>The text on the key; a key given only its keystrokes shows them.</summary>
        public string Caption { get { return string.IsNullOrEmpty(_Caption) ? KeyStrokes : _Caption; } set { _Caption = value; } }
        public string KeyStrokes { get; set; }
        public SpecialKeyCode SpecialKey { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public int Width { get; set; } = 1;
        public bool Down { get; set; }
        public bool Visible { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; } = Color.Black;
        public Color ButtonColor { get; set; } = Color.Silver;
        public Color ButtonColorPressed { get; set; } = Color.Gray;
        public Color TextColor { get; set; } = Color.Black;
        public Color TextColorPressed { get; set; } = Color.White;
        public Bitmap ImageUp { get; set; }
        public Bitmap ImageDown { get; set; }
    }
}
