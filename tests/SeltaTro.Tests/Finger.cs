using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using SeltaTro.Controls;

/// <summary>
/// A finger on the X screen: a press and release at a screen point (or a key typed with the pointer there),
/// sent to the window the X server finds there (the screen's own hit test, stacking included), and what the
/// screen shows around a point.
/// </summary>
static class Finger
{
    [StructLayout(LayoutKind.Sequential)]
    struct XButtonEvent // an XKeyEvent too: its keycode stands where button does
    {
        public int type; public IntPtr serial; public int send_event; public IntPtr display, window, root, subwindow, time;
        public int x, y, x_root, y_root; public uint state, button; public int same_screen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public IntPtr[] pad;
    }
    [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
    [DllImport("libX11")] static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dst, int x, int y, out int dx, out int dy, out IntPtr child);
    [DllImport("libX11")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XButtonEvent e);
    [DllImport("libX11")] static extern int XFlush(IntPtr display);
    [DllImport("libX11")] static extern IntPtr XStringToKeysym(string name);
    [DllImport("libX11")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
    static IntPtr display;

    /// <summary>Presses at the screen point, holds for ms, releases; then leaves the program a moment.</summary>
    public static void Tap(Point p, int ms = 50)
    {
        Press(p, 4, 1, ms);
    }

    /// <summary>Types the keys (digits; '\r' is Return) as a keyboard does with the pointer at the screen point.</summary>
    public static void Type(Point p, string keys)
    {
        if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
        foreach (char c in keys)
            Press(p, 2, XKeysymToKeycode(display, XStringToKeysym(c == '\r' ? "Return" : c.ToString())), 50);
    }

    /// <summary>A press (X event type: 2 key, 4 button) of the key code or button, then its release.</summary>
    static void Press(Point p, int type, uint code, int ms)
    {
        if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
        IntPtr root = XDefaultRootWindow(display), window = root, child;
        int x = p.X, y = p.Y;
        while (XTranslateCoordinates(display, root, window, p.X, p.Y, out x, out y, out child) && child != IntPtr.Zero) window = child;
        XButtonEvent e = new XButtonEvent { type = type, display = display, window = window, root = root, x = x, y = y, x_root = p.X, y_root = p.Y, button = code, same_screen = 1, pad = new IntPtr[16] };
        XSendEvent(display, window, true, (IntPtr)(1 << (type - 2)), ref e);
        XFlush(display);
        Thread.Sleep(ms);
        e.type = type + 1;
        e.state = type == 4 ? 1u << 8 : 0;
        XSendEvent(display, window, true, (IntPtr)(1 << (type - 1)), ref e);
        XFlush(display);
        Thread.Sleep(300);
    }

    /// <summary>The screen centre of the keypad's key with that caption or keystrokes, as the keypad lays it out.</summary>
    public static Point Key(Selta selta, CustomKeyboard keypad, string key)
    {
        Point p = Point.Empty;
        selta.Ui(() =>
        {
            KeyboardKey k = keypad.Keys.Find(i => i.Caption == key || i.KeyStrokes == key);
            int w = keypad.Width / keypad.Columns, h = keypad.Height / keypad.Rows;
            p = keypad.PointToScreen(new Point(k.Column * w + k.Width * w / 2, k.Row * h + h / 2));
        });
        return p;
    }

    /// <summary>Whether the screen shows ink (a dark pixel: a key's label) within 10 pixels of the point.</summary>
    public static bool Inked(Point p)
    {
        using (Bitmap b = new Bitmap(21, 21))
        {
            using (Graphics g = Graphics.FromImage(b))
                g.CopyFromScreen(p.X - 10, p.Y - 10, 0, 0, b.Size);
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.25) return true;
        }
        return false;
    }
}
