// Stand-in for OpenNETCF.Windows.Forms.SendKeys (OpenNETCF Smart Device Framework, Windows CE only):
// the keystrokes go to the active window through WinForms' SendKeys. Under X with no window manager no
// window is ever active, so the form that holds the keyboard focus is first given the X input focus (the
// window Mono's SendKeys then takes as active); the escape character goes as WinForms' {ESC}. A key that
// WinForms' SendKeys cannot send (the device's {CLEAR}) is not sent.
using System;
using System.Runtime.InteropServices;

namespace OpenNETCF.Windows.Forms
{
    public static class SendKeys
    {
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")] static extern int XSync(IntPtr display, bool discard);
        static IntPtr display;

        public static void Send(string keys)
        {
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                if (form.ContainsFocus && Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
                    XSetInputFocus(display, form.Handle, 1, IntPtr.Zero);
                    XSync(display, false);
                }
            try
            {
                System.Windows.Forms.SendKeys.SendWait(keys.Replace("\u001B", "{ESC}"));
            }
            catch (ArgumentException)
            {
            }
        }
    }
}
