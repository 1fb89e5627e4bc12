/*
 * Extension helpers for Windows Forms controls: finding the enclosing form by walking up the
 * parent chain, a platform check, and key-lock status handed on to GraphicsCE.
 */
using System;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    public static class ControlExtension
    {
        public static Form FindForm(this Control ctrl)
        {
            Type ft = typeof(Form);
            Control c = ctrl.Parent;

            // The search starts at the parent, so a control that is itself a form is not returned;
            // null means no ancestor is a Form.
            while (c != null)
            {
                if (ft.IsAssignableFrom(c.GetType()))
                {
                    return (Form)c;
                }
                c = c.Parent;
            }
            return null;
        }

        public static bool IsDesignMode(this Control ctrl)
        {
            // True on the desktop (Win32NT), where the designer runs.
            return System.Environment.OSVersion.Platform == PlatformID.Win32NT;
        }

        public static bool IsKeyLocked(this Control ctrl, Keys keyVal)
        {
            return GraphicsCE.IsKeyLocked(keyVal);
        }
    }
}
