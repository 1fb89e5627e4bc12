/*
 * Renders a grid keyboard of KeyboardKey entries into a cached bitmap and turns taps on it into
 * keystroke strings sent through SendKeys. Key geometry comes from splitting the control into
 * Columns by Rows equal cells. The same split is used both to draw a key (DrawKey) and to hit-test
 * a tap (GetKeyAtCoordinates then FindKey). A press marks the key down and the release fires
 * KeyPressed, which offers the key to OnKeyPreview subscribers before mapping it to a string.
 * Holding the LOGO key for three seconds leads, through two timers, to a password prompt that can
 * open the user or technician settings. Layouts can be written to and read back from a binary
 * stream in one fixed field order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SeltaTro.Controls
{
    public class CustomKeyboard : TransparentControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// While true, OnPaint paints nothing and DrawKeyboard leaves the bitmap blank; BeginUpdate
        /// sets it and EndUpdate clears it and then redraws.
        /// </summary>
        private bool IsUpdating = false;
        /// <summary>
        /// Where the current press started; OnMouseUp hit-tests this point rather than the release
        /// point, so the key that went down is the one released and fired even if the touch moved.
        /// </summary>
        private Point ClickPoint = new Point();
        private int _Columns = 3;
        private int _Rows = 4;
        private System.Collections.Generic.List<KeyboardKey> _Keys = new System.Collections.Generic.List<KeyboardKey>();
        /// <summary>
        /// Idle timeout in seconds; zero turns off the WatchDog escape.
        /// </summary>
        private int _Timer = 0;
        private int _Radius = 8;
        private int _Spacing = 2;
        /// <summary>
        /// Moment after which WatchDog sends Escape while Timer is positive; the Timer setter and
        /// every KeyPressed push it forward.
        /// </summary>
        private DateTime TimeOut;
        /// <summary>
        /// Blocks a second OnMouseDown until OnMouseUp has handled the first press.
        /// </summary>
        private bool _IsKeyPressed;
        /// <summary>
        /// Off-screen image of the whole keyboard, rebuilt by DoDrawKeyboard and patched key by key
        /// by DrawKey; OnPaint only copies it.
        /// </summary>
        private Bitmap buffer;

        /// <summary>
        /// One-shot delay that runs DoSetup from a timer tick after a LOGO key fires.
        /// </summary>
        private System.Windows.Forms.Timer timerPassword = null;
        /// <summary>
        /// Measures how long LOGO is held; the 1000 ms interval set here is replaced with 3000 ms
        /// on each LOGO press.
        /// </summary>
        private System.Windows.Forms.Timer tmrSetup = null;
        /// <summary>
        /// Polls once a second for the idle timeout and runs for the control's whole lifetime.
        /// </summary>
        private System.Windows.Forms.Timer WatchDog = null;
        /// <summary>
        /// Backing delegates for OnPassword and OnKeyPreview.
        /// </summary>
        private PasswordEventHandler cj;
        private KeyPreviewHandler ck;
        private string _TechPassword;
        private string _UserPassword;

        public CustomKeyboard()
        {
            this.InitializeComponent();
            // A tap leaves the focus where it is (Mono would move it here): the keys go to the focused control.
            SetStyle(ControlStyles.Selectable, false);
            this.timerPassword = new Timer();
            this.timerPassword.Interval = 200;
            this.timerPassword.Tick += new EventHandler(this.timerPassword_Tick);
            this.tmrSetup = new Timer();
            this.tmrSetup.Interval = 1000;
            this.tmrSetup.Tick += new EventHandler(this.tmrSetup_Tick);

            // This initial deadline only matters once Timer is set positive, and that setter
            // replaces it anyway.
            TimeOut = DateTime.Now.AddSeconds(30);
            WatchDog = new Timer();
            WatchDog.Interval = 1000;
            WatchDog.Tick += new EventHandler(this.WatchDog_Tick);
            WatchDog.Enabled = true;

            // InitializeKeyboard is virtual, so a subclass's layout override runs here, during
            // base construction and before the subclass constructor body.
            this.InitializeKeyboard();
        }

        protected override void Dispose(bool disposing)
        {
            // Stops each timer before releasing it; any failure here is swallowed so the bitmap
            // and components below are still released.
            try
            {
                WatchDog.Enabled = false;
                WatchDog.Dispose();
                tmrSetup.Enabled = false;
                tmrSetup.Dispose();
                timerPassword.Enabled = false;
                timerPassword.Dispose();
            }
            catch
            { }
            // The bitmap is released whether or not disposing is true.
            if (buffer != null)
                buffer.Dispose();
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

        private void WatchDog_Tick(object sender, EventArgs e)
        {
            // Fires once per expiry, because resetting Timer to zero disarms the check until a new
            // positive Timer is set. Example: Timer = 30 and no key for 30 s, so on the next tick
            // Timer becomes 0 and Escape is sent.
            if ((Timer > 0) && (DateTime.Now > TimeOut))
            {
                Timer = 0;
                SendKeys("\u001B");
            }
        }

        public event PasswordEventHandler OnPassword
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.cj = (PasswordEventHandler)
                Delegate.Combine(this.cj, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.cj = (PasswordEventHandler)
                Delegate.Remove(this.cj, value);
            }
        }
        public event KeyPreviewHandler OnKeyPreview
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ck = (KeyPreviewHandler)
                Delegate.Combine(this.ck, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ck = (KeyPreviewHandler)
                Delegate.Remove(this.ck, value);
            }
        }

        protected bool IsKeyPressed
        {
            get { return _IsKeyPressed; }
            set { _IsKeyPressed = value; }
        }
        /// <summary>
        /// Number of equal-width cells across the control; DrawKey and GetKeyAtCoordinates divide
        /// Width by it, so it must be nonzero. Assigning the current value skips the redraw.
        /// </summary>
        public int Columns
        {
            get { return _Columns; }
            set
            {
                if (_Columns != value)
                {
                    _Columns = value;
                    DoDrawKeyboard();
                }
            }
        }
        /// <summary>
        /// Returns the live list; changes made through it are not drawn until something calls
        /// DoDrawKeyboard, unlike AddKey and RemoveKey.
        /// </summary>
        public System.Collections.Generic.List<KeyboardKey> Keys
        {
            get { return _Keys; }
        }
        /// <summary>
        /// Number of equal-height cells down the control; Height is divided by it the same way, so
        /// it must be nonzero.
        /// </summary>
        public int Rows
        {
            get { return _Rows; }
            set
            {
                if (_Rows != value)
                {
                    _Rows = value;
                    DoDrawKeyboard();
                }
            }
        }

        /// <summary>
        /// On Windows CE the stored setting wins, with the assigned value passed as its default and
        /// used again when the stored value is null or empty; on other platforms only the assigned
        /// value is used.
        /// </summary>
        public string TechPassword
        {
            get
            {
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    string Result = Utility.LocalSettings.ReadString("Passwords", "Tech", this._TechPassword);
                    if (string.IsNullOrEmpty(Result))
                        return this._TechPassword;
                    else
                        return Result;
                }
                else
                    return this._TechPassword;
            }
            set
            {
                this._TechPassword = value;
            }
        }
        /// <summary>
        /// A positive value restarts the deadline at now plus that many seconds; zero or below
        /// leaves the deadline alone, and WatchDog then ignores it.
        /// </summary>
        public int Timer
        {
            get { return _Timer; }
            set
            {
                _Timer = value;
                if (value > 0)
                    TimeOut = DateTime.Now.AddSeconds(value);
            }
        }

        /// <summary>
        /// Same lookup as TechPassword, under the User entry.
        /// </summary>
        public string UserPassword
        {
            get
            {
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    string Result = Utility.LocalSettings.ReadString("Passwords", "User", this._UserPassword);
                    if (string.IsNullOrEmpty(Result))
                        return this._UserPassword;
                    else
                        return Result;
                }
                else
                    return this._UserPassword;
            }
            set
            {
                this._UserPassword = value;
            }
        }

        private void diade_ExecuteAction(SeltaTro.Forms.AdminPageItem item)
        {
        }

        /// <summary>
        /// A second press is ignored while one is active. LOGO is not drawn down at once; only the
        /// hold timer starts, and tmrSetup_Tick marks it down later. Other keys go down and are
        /// redrawn immediately.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!IsKeyPressed)
            {
                ClickPoint.X = e.X;
                ClickPoint.Y = e.Y;
                KeyboardKey Key = GetKeyAtCoordinates(e.X, e.Y);
                if (Key != null)
                {
                    // A hidden key returns before IsKeyPressed is set and before the base handler
                    // runs, so the tap is dropped entirely.
                    if (!Key.Visible)
                        return;
                    if (Key.SpecialKey == KeyboardKey.SpecialKeyCode.LOGO)
                    {
                        Trace.WriteLine("Starting timer");
                        this.tmrSetup.Interval = 3000;
                        this.tmrSetup.Enabled = true;
                    }
                    else
                    {
                        Key.Down = true;
                        DrawKey(Key);
                    }
                    this.Refresh();
                }
                // Set even when the tap hits no key, so the matching release still clears it.
                IsKeyPressed = true;
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Releasing always stops the LOGO hold timer. A key fires only if it is still marked down,
        /// so a LOGO released before its three seconds does nothing.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (IsKeyPressed)
            {
                IsKeyPressed = false;
                this.tmrSetup.Enabled = false;

                KeyboardKey Key = GetKeyAtCoordinates(ClickPoint.X, ClickPoint.Y);
                if ((Key != null) && (Key.Down))
                {
                    Key.Down = false;
                    DrawKey(Key);
                    KeyPressed(Key);
                    this.Refresh();
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Mirrors a key to Unattended.Client.Instance as raw characters, with braces sent bare
        /// rather than wrapped. CLEAR, DELETE and LOGO send nothing, a missing client returns at
        /// once, and exceptions are traced, not rethrown.
        /// </summary>
        protected virtual void EchoKey(KeyboardKey key)
        {
            try
            {
                if (Unattended.Client.Instance == null)
                    return;

                switch (key.SpecialKey)
                {
                    case KeyboardKey.SpecialKeyCode.ENTER:
                        Unattended.Client.Instance.SendKeys("\r");
                        break;
                    case KeyboardKey.SpecialKeyCode.CLEAR:
                        break;
                    case KeyboardKey.SpecialKeyCode.DELETE:
                        break;
                    case KeyboardKey.SpecialKeyCode.BACKSPACE:
                        Unattended.Client.Instance.SendKeys("\u0008");
                        break;
                    case KeyboardKey.SpecialKeyCode.ESCAPE:
                        Unattended.Client.Instance.SendKeys("\u001B");
                        break;
                    case KeyboardKey.SpecialKeyCode.SPACE:
                        Unattended.Client.Instance.SendKeys(" ");
                        break;
                    case KeyboardKey.SpecialKeyCode.LOGO:
                        break;
                    case KeyboardKey.SpecialKeyCode.LEFT_BRACE:
                        Unattended.Client.Instance.SendKeys("{");
                        break;
                    case KeyboardKey.SpecialKeyCode.RIGHT_BRACE:
                        Unattended.Client.Instance.SendKeys("}");
                        break;
                    default:
                        Unattended.Client.Instance.SendKeys(key.KeyStrokes);
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Every press, ignored or not, pushes the idle deadline forward.
        /// </summary>
        protected virtual void KeyPressed(KeyboardKey key)
        {
            if (Timer > 0)
                TimeOut = DateTime.Now.AddSeconds(Timer);

            // Preview subscribers get the key first; setting Ignore on the shared args stops it
            // here.
            if (ck != null)
            {
                KeyPreviewArgs arguments = new KeyPreviewArgs(key);
                this.ck(arguments);
                if (arguments.Ignore)
                    return;
            }

            // Strings use braced key names such as {CLEAR}, so a literal brace is itself wrapped
            // as {{} or {}}. ENTER and ESCAPE also zero Timer, which turns off the idle escape.
            switch (key.SpecialKey)
            {
                case KeyboardKey.SpecialKeyCode.ENTER:
                    Timer = 0;
                    SendKeys("\r");
                    break;
                case KeyboardKey.SpecialKeyCode.CLEAR:
                    SendKeys("{CLEAR}");
                    break;
                case KeyboardKey.SpecialKeyCode.DELETE:
                    SendKeys("{DELETE}");
                    break;
                case KeyboardKey.SpecialKeyCode.BACKSPACE:
                    SendKeys("\u0008");
                    break;
                case KeyboardKey.SpecialKeyCode.ESCAPE:
                    Timer = 0;
                    SendKeys("\u001B");
                    break;
                case KeyboardKey.SpecialKeyCode.SPACE:
                    SendKeys(" ");
                    break;
                // LOGO only reaches here after the three-second hold; the dialog is deferred to
                // timerPassword so it opens after this mouse-up handling has returned.
                case KeyboardKey.SpecialKeyCode.LOGO:
                    timerPassword.Enabled = true;
                    break;
                case KeyboardKey.SpecialKeyCode.LEFT_BRACE:
                    SendKeys("{{}");
                    break;
                case KeyboardKey.SpecialKeyCode.RIGHT_BRACE:
                    SendKeys("{}}");
                    break;
                default:
                    SendKeys(key.KeyStrokes);
                    break;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            DoDrawKeyboard();
        }

        /// <summary>
        /// Left empty so no background erase happens; OnPaint covers the surface from the buffer.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // While updating nothing is painted at all, and whatever was on screen stays.
            if (!IsUpdating)
            {
                // With no keys, or in the designer, only the background colour is shown, taken
                // from the parent when this control is transparent.
                if (ControlExtension.IsDesignMode(this) || (this.Keys.Count == 0))
                {
                    if ((BackColor == Color.Transparent) && (Parent != null))
                        pe.Graphics.Clear(Parent.BackColor);
                    else
                        pe.Graphics.Clear(BackColor);
                }
                else
                    pe.Graphics.DrawImage(buffer, 0, 0);
            }
        }

        /// <summary>
        /// Use with EndUpdate around batches of changes; setters still call DoDrawKeyboard, but
        /// DrawKeyboard skips drawing in the meantime.
        /// </summary>
        public void BeginUpdate()
        {
            IsUpdating = true;
        }
        public void EndUpdate()
        {
            IsUpdating = false;
            DoDrawKeyboard();
        }

        /// <summary>
        /// Replaces the buffer with a blank bitmap of the current size and draws every key into it.
        /// Errors, such as a zero Width or Height that Bitmap rejects, are only traced, and the
        /// refresh runs regardless.
        /// </summary>
        private void DoDrawKeyboard()
        {
            try
            {
                try
                {
                    if (buffer != null)
                        buffer.Dispose();
                    buffer = new Bitmap(Width, Height);
                    DrawKeyboard(buffer);
                }
                catch (Exception err)
                {
                    Trace.WriteLine(err.Message);
                }
            }
            finally
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// Clears through the passed bitmap, but DrawKey paints into the buffer field, so the two
        /// must be the same bitmap, as they are when DoDrawKeyboard calls this. Hidden keys are
        /// left out.
        /// </summary>
        protected virtual void DrawKeyboard(Bitmap keyboard)
        {
            if (!IsUpdating)
            {
                using (Graphics graphics = Graphics.FromImage(keyboard))
                {
                    if ((BackColor == Color.Transparent) && (Parent != null))
                        graphics.Clear(this.Parent.BackColor);
                    else
                        graphics.Clear(BackColor);
                    for (int i = 0; i < Keys.Count; i++)
                    {
                        KeyboardKey key = Keys[i];
                        if (key.Visible)
                            DrawKey(key);
                    }
                }
            }
        }

        /// <summary>
        /// Paints one key into the buffer at its grid cell. Example: Width 400 with 4 columns gives
        /// 100 px columns, and Height 300 with 4 rows gives 75 px rows. A key at column 1, row 2,
        /// width 2 with Spacing 2 lands at (102, 152) and is 196 by 71. BorderWidth 1 gives a 4 px
        /// offset and a text box of 188 by 63.
        /// </summary>
        protected virtual void DrawKey(KeyboardKey key)
        {
            if (key == null)
                return;
            Graphics graphics = Graphics.FromImage(buffer);
            Brush txtBrush = new SolidBrush(key.TextColor);
            Brush txtUpBrush = new SolidBrush(key.TextColorPressed);
            Pen normalPen = new Pen(key.BorderColor);
            Pen borderPen = new Pen(key.BorderColor, key.BorderWidth);
            Font keyStrokeFont = null;
            try
            {
                int columnWidth = Width / this.Columns;
                int rowHeight = Height / this.Rows;
                Rectangle destination = new Rectangle();
                destination.X = key.Column * columnWidth + Spacing;
                destination.Y = key.Row * rowHeight + Spacing;
                // Width counts cells, so a key can span several columns; its height is always one
                // row.
                destination.Width = key.Width * columnWidth - Spacing * 2;
                destination.Height = rowHeight - Spacing * 2;
                int borderOffset = key.BorderWidth + 3;
                Rectangle RectTxt = new Rectangle(
                   destination.X + borderOffset, destination.Y + borderOffset,
                   destination.Width - borderOffset * 2,
                   destination.Height - borderOffset * 2
                   );

                // The caption is sized to fit the inner text box, between 9 and 48 points; a key
                // without a caption just copies the control font.
                if (!string.IsNullOrEmpty(key.Caption))
                    keyStrokeFont = AppropriateFont(graphics, 9f, 48f, RectTxt.Size, key.Caption, this.Font);
                else
                {
                    keyStrokeFont = new Font(Font.Name, Font.Size, Font.Style); ;
                }

                // A pressed key uses the pressed colour, ImageDown and TextColorPressed; on a key
                // with an image the caption moves to the bottom centre.
                if (key.Down)
                {
                    GraphicsExtension.FillRoundedRectangle(graphics, borderPen, key.ButtonColorPressed, destination, new Size(Radius, Radius));
                    if (key.ImageDown != null)
                    {
                        GraphicsExtension.DrawImageWithTransparency(graphics, key.ImageDown, new Rectangle(destination.X, destination.Y, destination.Width, destination.Height));
                        if (!string.IsNullOrEmpty(key.Caption))
                            GraphicsExtension.Draw3DText(graphics, key.Caption, keyStrokeFont, txtUpBrush, destination, TextAlignment.BottomCenter, TextStyle.Flat, 2, Color.White, Color.DarkGray, 0);
                    }
                    else if (!string.IsNullOrEmpty(key.Caption))
                        GraphicsExtension.Draw3DText(graphics, key.Caption, keyStrokeFont, txtUpBrush, destination, TextAlignment.Center, TextStyle.Flat, 2, Color.White, Color.DarkGray, 0);
                }
                else
                {
                    GraphicsExtension.FillRoundedRectangle(graphics, borderPen, key.ButtonColor, destination, new Size(Radius, Radius));
                    if (key.ImageUp != null)
                    {
                        GraphicsExtension.DrawImageWithTransparency(graphics, key.ImageUp, new Rectangle(destination.X, destination.Y, destination.Width, destination.Height));
                        if (!string.IsNullOrEmpty(key.Caption))
                            GraphicsExtension.Draw3DText(graphics, key.Caption, keyStrokeFont, txtBrush, destination, TextAlignment.BottomCenter, TextStyle.Flat, 2, Color.White, Color.DarkGray, 0);
                    }
                    else if (!string.IsNullOrEmpty(key.Caption))
                        GraphicsExtension.Draw3DText(graphics, key.Caption, keyStrokeFont, txtBrush, destination, TextAlignment.Center, TextStyle.Flat, 2, Color.White, Color.DarkGray, 0);
                }
            }
            finally
            {
                // Every GDI object made above is released here, even if drawing throws.
                txtBrush.Dispose();
                txtUpBrush.Dispose();
                normalPen.Dispose();
                borderPen.Dispose();
                if (keyStrokeFont != null)
                    keyStrokeFont.Dispose();
                graphics.Dispose();
            }
        }

        /// <summary>
        /// Scales f so that s fits layoutSize, clamped to the given range. The smaller of the
        /// height and width ratios wins. It returns a new Font that the caller must dispose, except
        /// when maxFontSize is below minFontSize, where f itself comes back. Example: s measures 40
        /// by 15 at 10 pt in a 188 by 63 box, so the ratios are 4.2 and 4.7, giving 42 pt.
        /// </summary>
        public static Font AppropriateFont(Graphics g, float minFontSize, float maxFontSize, Size layoutSize, string s, Font f)
        {
            // Equal bounds mean a fixed size, and that font is returned by the early exit below.
            if (maxFontSize == minFontSize)
                f = new Font(f.Name, minFontSize, f.Style);
            SizeF extent = g.MeasureString(s, f);

            if (maxFontSize <= minFontSize)
                return f;

            float hRatio = layoutSize.Height / extent.Height;
            float wRatio = layoutSize.Width / extent.Width;
            float ratio = (hRatio < wRatio ? hRatio : wRatio);

            float newSize = f.Size * ratio;

            if (newSize < minFontSize)
                newSize = minFontSize;
            else if (newSize > maxFontSize)
                newSize = maxFontSize;
            f = new Font(f.Name, newSize, f.Style);
            extent = g.MeasureString(s, f);
            return f;
        }

        /// <summary>
        /// Each of these methods redraws the whole keyboard; RemoveKey redraws even when the key
        /// was not in the list.
        /// </summary>
        public virtual void AddKey(KeyboardKey key)
        {
            Keys.Add(key);
            DoDrawKeyboard();
        }
        public virtual void RemoveKey(KeyboardKey key)
        {
            Keys.Remove(key);
            DoDrawKeyboard();
        }
        public void Init()
        {
            InitializeKeyboard();
        }
        /// <summary>
        /// Resets the press flag and redraws; overrides add their key layout first. It runs from
        /// the constructor and again from Init.
        /// </summary>
        protected virtual void InitializeKeyboard()
        {
            IsKeyPressed = false;
            DoDrawKeyboard();
        }
        public int Radius
        {
            get { return _Radius; }
            set
            {
                if (_Radius != value)
                {
                    _Radius = value;
                    DoDrawKeyboard();
                }
            }
        }
        public int Spacing
        {
            get { return _Spacing; }
            set
            {
                if (_Spacing != value)
                {
                    _Spacing = value;
                    DoDrawKeyboard();
                }
            }
        }
        /// <summary>
        /// Returns the first key in list order whose row equals Row and whose span, Column through
        /// Column + Width - 1, contains the given column. Overlapping keys resolve to the earlier
        /// one, hidden keys are included, and no match gives null.
        /// </summary>
        protected KeyboardKey FindKey(int Row, int Column)
        {
            for (int i = 0; i < Keys.Count; i++)
            {
                KeyboardKey Current = Keys[i];
                int RightSide = Current.Column;
                int LeftSide = Current.Column + Current.Width - 1;
                if ((Current.Row == Row) && ((Column >= RightSide) && (Column <= LeftSide)))
                    return Current;
            }
            return null;
        }
        /// <summary>
        /// Width / Columns is integer division before the float conversion, so cells are
        /// floor-sized. Example: Width 250 and 4 columns give 62 px cells, so X = 200 maps to
        /// column 3 and X = 249 maps to column 4, which no key in a four-column grid covers.
        /// </summary>
        protected KeyboardKey GetKeyAtCoordinates(int X, int Y)
        {
            float ColumnWidth = Width / Columns;
            float RowHeight = Height / Rows;
            int Column = (int)(X / ColumnWidth);
            int Row = (int)(Y / RowHeight);
            return FindKey(Row, Column);
        }
        protected virtual void SendKeys(string Keys)
        {
            GraphicsExtension.SendKeys(Keys);
        }

        /// <summary>
        /// Walks up the parent chain and returns the first ancestor that is a Form, or null if
        /// there is none.
        /// </summary>
        protected Form FindForm()
        {
            Type TypeForm = typeof(Form);
            for (Control par = Parent; par != null; par = par.Parent)
            {
                if (TypeForm.IsAssignableFrom(par.GetType()))
                {
                    return (Form)par;
                }
            }
            return null;
        }

        /// <summary>
        /// One-shot: the timer is disabled before DoSetup, so the modal dialog cannot retrigger it;
        /// any exception from the setup flow is swallowed.
        /// </summary>
        private void timerPassword_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerPassword.Enabled = false;
                this.DoSetup();
            }
            catch
            { }
        }

        /// <summary>
        /// A null or empty entry counts as cancelled. After a YES confirmation, the fixed literal
        /// writes the currently assigned passwords back into local settings and then falls through
        /// to the comparisons below. The user password is checked before the tech password, and any
        /// other entry goes to OnPassword subscribers.
        /// </summary>
        protected virtual void DoSetup()
        {
            string password = SeltaTro.Forms.PasswordDialog.GetPassword();
            if (string.IsNullOrEmpty(password))
                return;

            if (password == "3304718900")
            {
                string result = Template.Forms.frmDialog.Instance.ShowMessage("Password Reset", "Reset User and Tech passwords?", new string[] { "YES", "NO" });
                if (result == "YES")
                {
                    Utility.LocalSettings.WriteString("Passwords", "User", this._UserPassword);
                    Utility.LocalSettings.WriteString("Passwords", "Tech", this._TechPassword);
                }
            }
            if (password == this.UserPassword)
                this.ShowUserSettingsDialog();
            else if (password == this.TechPassword)
                this.ShowTechSettingsDialog();
            else if (cj != null)
                this.cj(password);
        }
        /// <summary>
        /// Runs three seconds into a LOGO hold; it marks every LOGO key down and redraws it, which
        /// is what lets OnMouseUp fire it on release.
        /// </summary>
        private void tmrSetup_Tick(object sender, EventArgs e)
        {
            this.tmrSetup.Enabled = false;
            for (int i = 0; i < this.Keys.Count; i++)
            {
                KeyboardKey key = this.Keys[i];
                if ((key.SpecialKey == KeyboardKey.SpecialKeyCode.LOGO) && (!key.Down))
                {
                    key.Down = true;
                    this.DrawKey(key);
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// An existing file is deleted first so that CreateNew succeeds.
        /// </summary>
        public virtual void SaveToFile(string filename)
        {
            if (System.IO.File.Exists(filename))
                System.IO.File.Delete(filename);
            using (System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.CreateNew))
            {
                this.SaveToStream(stream);
            }
        }
        /// <summary>
        /// Disposing the writer also closes the caller's stream.
        /// </summary>
        public void SaveToStream(System.IO.Stream stream)
        {
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
            {
                this.SaveToWriter(writer);
            }
        }
        /// <summary>
        /// Writes a version string, the grid and font fields, the key count, then each key in a
        /// fixed field order; LoadFromReader must read in exactly this order.
        /// </summary>
        protected virtual void SaveToWriter(System.IO.BinaryWriter writer)
        {
            writer.Write("1.0.0.1");
            writer.Write(Columns);
            writer.Write(Radius);
            writer.Write(Rows);
            writer.Write(Spacing);
            writer.Write(Font.Name);
            writer.Write((double)Font.Size);
            writer.Write((Font.Style & FontStyle.Bold) == FontStyle.Bold);
            writer.Write((Font.Style & FontStyle.Italic) == FontStyle.Italic);
            writer.Write((Font.Style & FontStyle.Strikeout) == FontStyle.Strikeout);
            writer.Write((Font.Style & FontStyle.Underline) == FontStyle.Underline);

            writer.Write(this.Keys.Count);
            foreach (KeyboardKey key in this.Keys)
            {
                writer.Write(key.BorderColor.ToArgb());
                writer.Write(key.BorderWidth);
                writer.Write(key.ButtonColor.ToArgb());
                writer.Write(key.ButtonColorPressed.ToArgb());
                // BinaryWriter rejects a null string, so missing text is stored as empty.
                if (string.IsNullOrEmpty(key.Caption))
                    writer.Write(string.Empty);
                else
                    writer.Write(key.Caption);
                writer.Write(key.Column);
                if (string.IsNullOrEmpty(key.KeyStrokes))
                    writer.Write(string.Empty);
                else
                    writer.Write(key.KeyStrokes);
                writer.Write(key.Row);
                writer.Write((int)key.SpecialKey);
                writer.Write(key.TextColor.ToArgb());
                writer.Write(key.TextColorPressed.ToArgb());
                writer.Write(key.Width);

                // LOGO keys never store images; two zero lengths take their place, and
                // LoadFromReader reads and discards them.
                if (key.SpecialKey == KeyboardKey.SpecialKeyCode.LOGO)
                {
                    writer.Write(0);
                    writer.Write(0);
                }
                else
                {
                    this.SaveImage(writer, key.ImageDown);
                    this.SaveImage(writer, key.ImageUp);
                }
            }
        }
        /// <summary>
        /// Stores an int byte count followed by the PNG data; a count of zero means no image.
        /// </summary>
        protected void SaveImage(System.IO.BinaryWriter writer, System.Drawing.Image image)
        {
            if (image == null)
                writer.Write(0);
            else
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    // ToArray still returns the contents after Close.
                    stream.Close();
                    byte[] bits = stream.ToArray();
                    writer.Write(bits.Length);
                    writer.Write(bits);
                }
            }
        }
        /// <summary>
        /// Reads the count that SaveImage wrote, and a count of zero or less yields null. The
        /// memory stream stays open because a Bitmap built from a stream needs that stream for its
        /// lifetime.
        /// </summary>
        protected System.Drawing.Bitmap LoadImage(System.IO.BinaryReader reader)
        {
            int size = reader.ReadInt32();
            if (size > 0)
            {
                byte[] bits = reader.ReadBytes(size);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(bits);
                {
                   return new Bitmap(stream);
                }
            }
            return null;
        }
        /// <summary>
        /// A missing file raises an exception that names the path.
        /// </summary>
        public virtual void LoadFromFile(string filename)
        {
            if (System.IO.File.Exists(filename))
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Open))
                {
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    this.LoadFromStream(stream);
                }
            }
            else
                throw new Exception(string.Format("'{0}' not found.", filename));
        }
        /// <summary>
        /// The keys are cleared before reading, so a failed read leaves a partial layout; disposing
        /// the reader closes the stream.
        /// </summary>
        public void LoadFromStream(System.IO.Stream stream)
        {
            this.Keys.Clear();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(stream))
            {
                this.LoadFromReader(reader);
            }
            this.DoDrawKeyboard();
            this.Refresh();
        }
        protected virtual void LoadFromReader(System.IO.BinaryReader reader)
        {
            // Parsing the version string throws on malformed text, but the result does not change
            // how the rest is read. Setting Columns, Radius, Rows and Spacing each triggers a
            // redraw through its setter.
            Version fileversion = new Version(reader.ReadString());
            Columns = reader.ReadInt32();
            Radius = reader.ReadInt32();
            Rows = reader.ReadInt32();
            Spacing = reader.ReadInt32();
            string name = reader.ReadString();
            double size = reader.ReadDouble();
            bool bold = reader.ReadBoolean();
            bool italic = reader.ReadBoolean();
            bool strikeout = reader.ReadBoolean();
            bool underline = reader.ReadBoolean();
            FontStyle style = 0;
            if (bold)
                style |= FontStyle.Bold;
            if (italic)
                style |= FontStyle.Italic;
            if (strikeout)
                style |= FontStyle.Strikeout;
            if (underline)
                style |= FontStyle.Underline;
            // An empty font name falls back to Arial, and sizes below 10 are raised to 10.
            if (string.IsNullOrEmpty(name))
                name = "Arial";
            if (size < 10)
                size = 10;

            Font = new Font(name, (float)size, style);
            int keys = reader.ReadInt32();
            for (int i = 0; i < keys; i++)
            {
                KeyboardKey key = new KeyboardKey();
                key.BorderColor = Color.FromArgb(reader.ReadInt32());
                key.BorderWidth = reader.ReadInt32();
                key.ButtonColor = Color.FromArgb(reader.ReadInt32());
                key.ButtonColorPressed = Color.FromArgb(reader.ReadInt32());
                key.Caption = reader.ReadString();
                key.Column = reader.ReadInt32();
                key.KeyStrokes = reader.ReadString();
                key.Row = reader.ReadInt32();
                key.SpecialKey = (KeyboardKey.SpecialKeyCode)reader.ReadInt32();
                key.TextColor = Color.FromArgb(reader.ReadInt32());
                key.TextColorPressed = Color.FromArgb(reader.ReadInt32());
                key.Width = reader.ReadInt32();

                // Consumes the two placeholder lengths written for LOGO keys.
                if (key.SpecialKey == KeyboardKey.SpecialKeyCode.LOGO)
                {
                    int Size = reader.ReadInt32();
                    Size = reader.ReadInt32();
                }
                else
                {
                    key.ImageDown = this.LoadImage(reader);
                    key.ImageUp = this.LoadImage(reader);
                }
                Keys.Add(key);
            }
        }

        public void ShowTechSettingsDialog()
        {
            SeltaTro.Admin.Administration.ShowAdmin(AdminGroup.Technician);
        }
        public void ShowUserSettingsDialog()
        {
            SeltaTro.Admin.Administration.ShowAdmin(AdminGroup.User);
        }

        public delegate void KeyPreviewHandler(KeyPreviewArgs args);
        public delegate void PasswordEventHandler(string password);
    }
}
