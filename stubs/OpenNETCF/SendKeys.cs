// Stand-in for OpenNETCF.Windows.Forms.SendKeys (OpenNETCF Smart Device Framework, Windows CE only):
// the keystrokes go to the active window through WinForms' SendKeys. Under X with no window manager no
// window is ever active, so the form that holds the keyboard focus is first given the X input focus (the
// window Mono's SendKeys then takes as active); the escape character goes as WinForms' {ESC}. The device's
// {CLEAR}, which WinForms' SendKeys cannot send, goes to the focused control as a key down of Keys.Clear.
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
            System.Windows.Forms.Control focused = System.Windows.Forms.Form.ActiveForm;
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                if (form.ContainsFocus)
                {
                    focused = form;
                    if (Environment.OSVersion.Platform != PlatformID.Unix) continue;
                    if (display == IntPtr.Zero) display = XOpenDisplay(IntPtr.Zero);
                    XSetInputFocus(display, form.Handle, 1, IntPtr.Zero);
                    XSync(display, false);
                }
            if (keys == "{CLEAR}")
            {
                while (focused is System.Windows.Forms.ContainerControl && ((System.Windows.Forms.ContainerControl)focused).ActiveControl != null)
                    focused = ((System.Windows.Forms.ContainerControl)focused).ActiveControl;
                if (focused == null) return;
                object[] key = { System.Windows.Forms.Message.Create(focused.Handle, 0x100, (IntPtr)System.Windows.Forms.Keys.Clear, IntPtr.Zero) };
                typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(focused, key);
                return;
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
