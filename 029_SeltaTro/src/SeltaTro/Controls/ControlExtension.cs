/*
 * Control helpers that find the enclosing Form, treat any platform other than Windows CE as design
 * mode, and read key lock state through GraphicsCE.
 */
using System;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
	public static class ControlExtension
	{
		public static Form FindForm(this Control ctrl)
		{
			Type control = typeof(Form);
			// The search begins at the parent, not at ctrl itself; the first Form ancestor wins,
			// and the result is null when there is none.
			for (Control parent = ctrl.Parent; parent != null; parent = parent.Parent)
			{
				if (control.IsAssignableFrom(parent.GetType()))
				{
					return (Form)parent;
				}
			}
			return null;
		}

		public static bool IsDesignMode(this Control ctrl)
		{
			return System.Environment.OSVersion.Platform != System.PlatformID.WinCE;
		}

		public static bool IsKeyLocked(this Control ctrl, Keys keyVal)
		{
			return GraphicsCE.IsKeyLocked(keyVal);
		}
	}
}
