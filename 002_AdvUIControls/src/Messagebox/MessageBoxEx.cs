/*
 * Static entry points that display a PanelMessage inside a new BaseForm. Each overload fills in
 * defaults (Information icon, OK buttons, first button as default, no caption or details) and
 * passes them to a few core methods. The core methods create the form, copy the static AutoColors
 * flag into it, install the panel with SetMainPanel and show it. Modal variants return the
 * DialogResult, or the panel's ResultIndex for ShowList, and dispose the form when ShowDialog
 * returns; ShowPopup shows the form without waiting. Timeout variants start the panel's countdown
 * after installing the panel and before showing the form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Renvaren.UIElements;
using AdvUIControls.Base;

namespace AdvUIControls.Messagebox
{
	public static class MessageBoxEx
	{
		/// <summary>
		/// This flag is shared by every later call and copied into each form when the form is
		/// created, so changing it does not recolour boxes already on screen.
		/// </summary>
		static bool pAutoColors = true;

		/// <summary>
		/// Define whether form will use global colors on the form by ColorSet class. Default is True.
		/// </summary>
		public static bool AutoColors
		{
			get { return pAutoColors; }
			set { pAutoColors = value; }
		}



		#region Show
		public static void Show(string text)
		{
			Show(text, null, null, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		public static void Show(string text, string caption)
		{
			Show(text, caption, null, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		public static void Show(string text, string caption, string details)
		{
			Show(text, caption, details, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		public static void Show(string text, string caption, MessageBoxIcon icon)
		{
			Show(text, caption, null, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
		}
		public static void Show(string text, string caption, string details, MessageBoxIcon icon)
		{
			Show(text, caption, details, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// Core modal overload that the shorter Show overloads call; those that return void throw
		/// the result away.
		/// </summary>
		public static DialogResult Show(string text, string caption, string details, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			using (BaseForm frm = new BaseForm())
			{
				frm.AutoColors = AutoColors;
				frm.SetMainPanel(new PanelMessage(text, caption, details, buttons, icon, defaultButton, new ButtonMessage[0]));
				// ShowDialog blocks until the form closes; the result is returned and the using
				// block then disposes the form.
				return frm.ShowDialog();
			}
		}
		/// <summary>
		/// Custom-button variant: MessageBoxButtons.OK and Button1 are passed as fixed values
		/// together with the caller's items.
		/// </summary>
		public static DialogResult Show(string text, string caption, string details, MessageBoxIcon icon, params ButtonMessage[] items)
		{
			using (BaseForm frm = new BaseForm())
			{
				frm.AutoColors = AutoColors;
				frm.SetMainPanel(new PanelMessage(text, caption, details, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, items));
				return frm.ShowDialog();
			}
		}
		#endregion Show

		#region ShowYesNoCancel, ShowYesNo and ShowList
		public static DialogResult ShowYesNoCancel(string text, string caption)
		{
			return Show(text, caption, null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// items must hold at least three strings, used in order as the Yes, No and Cancel
		/// captions; fewer raises IndexOutOfRangeException, and any extra strings are ignored.
		/// </summary>
		public static DialogResult ShowYesNoCancel(string text, string caption, params string[] items)
		{
			return Show(text, caption, null, MessageBoxIcon.Question, new ButtonMessage[]
			{
				new ButtonMessage(DialogResult.Yes, items[0]),
				new ButtonMessage(DialogResult.No, items[1]),
				new ButtonMessage(DialogResult.Cancel, items[2]),
			});
		}

		public static DialogResult ShowYesNo(string text, string caption)
		{
			return Show(text, caption, null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// items must hold at least two strings, used as the Yes and No captions; fewer raises
		/// IndexOutOfRangeException, and any extra strings are ignored.
		/// </summary>
		public static DialogResult ShowYesNo(string text, string caption, params string[] items)
		{
			return Show(text, caption, null, MessageBoxIcon.Question, new ButtonMessage[]
			{
				new ButtonMessage(DialogResult.Yes, items[0]),
				new ButtonMessage(DialogResult.No, items[1]),
			});
		}

		public static int ShowList(string text, string caption, params string[] items)
		{
			// Each string becomes an OK ButtonMessage whose third argument is its zero-based
			// position from Select; for example, {"A","B"} gives 0 and 1.
			return ShowList(text, caption, items.Select((t, i) => new ButtonMessage(DialogResult.OK, t, i)));
		}
		public static int ShowList(string text, string caption, IEnumerable<ButtonMessage> items)
		{
			List<ButtonMessage> itms = new List<ButtonMessage>();
			// A Cancel button is always placed ahead of the caller's items.
			itms.Add(new ButtonMessage(DialogResult.Cancel));
			itms.AddRange(items);

			using (BaseForm frm = new BaseForm() { AutoColors = AutoColors })
			{
				var pnl = new PanelMessage(text, caption, null, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, itms.ToArray());
				frm.SetMainPanel(pnl);
				frm.ShowDialog();
				// Every list entry carries DialogResult.OK, so the choice is reported through the
				// panel's ResultIndex, which is read before the using block disposes the form.
				return pnl.ResultIndex;
			}

		}
		#endregion ShowYesNoCancel, ShowYesNo and ShowList

		#region ShowPopup
		public static void ShowPopup(string text, string caption)
		{
			ShowPopup(text, caption, null, MessageBoxIcon.Information);
		}
		public static void ShowPopup(string text, string caption, string details)
		{
			ShowPopup(text, caption, details, MessageBoxIcon.Information);
		}
		public static void ShowPopup(string text, string caption, string details, MessageBoxIcon icon)
		{
			// There is no using block: the form is shown without waiting, so it stays alive after
			// this method returns, nothing here disposes it, and no result is returned.
			BaseForm frm = new BaseForm();
			frm.AutoColors = AutoColors;
			frm.SetMainPanel(new PanelMessage(text, caption, details, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, new ButtonMessage[0]));
			frm.Show();
		}
		#endregion ShowPopup

		#region ShowTimeout
		public static void ShowTimeout(string text, int timeoutSeconds)
		{
			// The short timeout overloads return void and discard the DialogResult of the core
			// overload.
			ShowTimeout(text, null, timeoutSeconds, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		public static void ShowTimeout(string text, int timeoutSeconds, MessageBoxIcon icon)
		{
			ShowTimeout(text, null, timeoutSeconds, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
		}
		public static void ShowTimeout(string text, string caption, int timeoutSeconds)
		{
			ShowTimeout(text, caption, timeoutSeconds, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		public static void ShowTimeout(string text, string caption, int timeoutSeconds, MessageBoxIcon icon)
		{
			ShowTimeout(text, caption, timeoutSeconds, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult ShowTimeout(string text, string caption, int timeoutSeconds, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			using (BaseForm frm = new BaseForm (){AutoColors = AutoColors })
			{
				var pnl = new PanelMessage(text, caption, null, buttons, icon, defaultButton, new ButtonMessage[0]);
				frm.SetMainPanel(pnl);
				// The countdown is started on the installed panel before ShowDialog, which then
				// blocks until the form closes.
				pnl.StartTimeout(timeoutSeconds);
				return frm.ShowDialog();
			}
		}
		public static DialogResult ShowTimeout(string text, string caption, int timeoutSeconds, MessageBoxIcon icon, params ButtonMessage[] items)
		{
			using (BaseForm frm = new BaseForm() { AutoColors = AutoColors })
			{
				var pnl = new PanelMessage(text, caption, null, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, items);
				frm.SetMainPanel(pnl);
				pnl.StartTimeout(timeoutSeconds);
				return frm.ShowDialog();
			}
		}


		/// <summary>
		/// Only this shorthand reaches the coloured core overload, and it passes no caption.
		/// </summary>
		public static void ShowTimeout(string text, int timeoutSeconds, MessageBoxIcon icon, Color foreColor, Color backColor)
		{
			ShowTimeout(text, null, timeoutSeconds, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, foreColor, backColor);
		}
		public static DialogResult ShowTimeout(string text, string caption, int timeoutSeconds, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, Color foreColor, Color backColor)
		{
			// AutoColors is forced off whatever the static flag says, so the form uses
			// DefaultColorSet rather than the current theme, while the panel takes the caller's
			// text and background colours.
			using (BaseForm frm = new BaseForm() { AutoColors = false })
			{
				var pnl = new PanelMessage(text, caption, null, buttons, icon, defaultButton, new ButtonMessage[0]);
				frm.SetMainPanel(pnl);
				pnl.setTextForeColor(foreColor);
				pnl.BackColor = backColor;
				pnl.StartTimeout(timeoutSeconds);

				return frm.ShowDialog();
			}
		}

		#endregion ShowTimeout

	}

}
