/*
 * Static entry points for message dialogs, where each overload fills in defaults and passes
 * control to a few core methods. Each core method creates a BaseForm, copies the static AutoColors
 * flag onto it, installs a PanelMessage as its main panel and shows the form. AutoColors is shared
 * state read at each call, so it must be set before a dialog is opened to affect that dialog. The
 * modal methods wrap the form in a using block, so the form is disposed once ShowDialog returns.
 * ShowList returns an item position rather than a DialogResult, and ShowPopup returns without
 * waiting for the user.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DorteTor.AdvUIControls.Base;

namespace DorteTor.AdvUIControls.Messagebox
{
    public static class MessageBoxEx
    {
        /// <summary>
        /// Shared by every dialog opened after it is assigned; it stays false until set.
        /// </summary>
        private static bool pAutoColors = false;

        public static bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                pAutoColors = value;
            }
        }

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
        /// All the plain Show overloads and ShowYesNo/ShowYesNoCancel without items end here; the
        /// form is disposed when the using block exits after ShowDialog has produced the returned
        /// result.
        /// </summary>
        public static DialogResult Show(string text, string caption, string details, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (BaseForm dlg = new BaseForm())
            {
                dlg.AutoColors = AutoColors;
                dlg.SetMainPanel(new PanelMessage(text, caption, details, buttons, icon, defaultButton));
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The buttons argument is fixed at OK while items supplies the dialog's own buttons, each
        /// carrying the DialogResult it stands for.
        /// </summary>
        public static DialogResult Show(string text, string caption, string details, MessageBoxIcon icon, params ButtonMessage[] items)
        {
            using (BaseForm dlg = new BaseForm())
            {
                dlg.AutoColors = AutoColors;
                dlg.SetMainPanel(new PanelMessage(text, caption, details, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, items));
                return dlg.ShowDialog();
            }
        }


        public static DialogResult ShowYesNoCancel(string text, string caption)
        {
            return Show(text, caption, null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// items must hold at least three strings, in Yes, No, Cancel order; fewer throws
        /// IndexOutOfRangeException, a null array throws NullReferenceException, and extra strings
        /// are ignored.
        /// </summary>
        public static DialogResult ShowYesNoCancel(string text, string caption, params string[] items)
        {
            return Show(text, caption, null, MessageBoxIcon.Question, new ButtonMessage(DialogResult.Yes, items[0]), new ButtonMessage(DialogResult.No, items[1]), new ButtonMessage(DialogResult.Cancel, items[2]));
        }

        public static DialogResult ShowYesNo(string text, string caption)
        {
            return Show(text, caption, null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// items needs at least two strings, Yes text first and No text second; any beyond two are
        /// ignored.
        /// </summary>
        public static DialogResult ShowYesNo(string text, string caption, params string[] items)
        {
            return Show(text, caption, null, MessageBoxIcon.Question, new ButtonMessage(DialogResult.Yes, items[0]), new ButtonMessage(DialogResult.No, items[1]));
        }

        public static int ShowList(string text, string caption, params string[] items)
        {
            // A Cancel button with index -1 always leads the list and takes its localized text
            // from the result, so -1 marks a cancelled choice.
            var list = new List<ButtonMessage>() { new ButtonMessage(DialogResult.Cancel, -1) };
            // Select's index overload numbers the items from zero, so items "A", "B" become OK
            // buttons with indexes 0 and 1 and keep their order after the Cancel button.
            list.AddRange(items.Select((t, i) => new ButtonMessage(DialogResult.OK, t, i)));

            using (BaseForm dlg = new BaseForm())
            {
                dlg.AutoColors = AutoColors;
                PanelMessage panelM = new PanelMessage(text, caption, null, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, list.ToArray());
                dlg.SetMainPanel(panelM);
                // The DialogResult is discarded; only the chosen item's position matters here.
                dlg.ShowDialog();
                // ResultIndex is read inside the using block, before the form is disposed.
                return panelM.ResultIndex;
            }
        }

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
            // No using block here, because Show returns at once while the form stays open, and the
            // caller receives no result.
            var dlg = new BaseForm();
            dlg.AutoColors = AutoColors;
            dlg.SetMainPanel(new PanelMessage(text, caption, details, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1));
            dlg.Show();
        }

        public static void ShowTimeout(string text, int timeoutSeconds)
        {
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
            using (BaseForm dlg = new BaseForm())
            {
                dlg.AutoColors = AutoColors;
                PanelMessage pMess = new PanelMessage(text, caption, null, buttons, icon, defaultButton);
                dlg.SetMainPanel(pMess);
                // The countdown is started after the panel is installed and before ShowDialog
                // blocks, since no code in this method runs again until the dialog closes.
                pMess.StartTimeout(timeoutSeconds);
                return dlg.ShowDialog();
            }
        }

        public static DialogResult ShowTimeout(string text, string caption, int timeoutSeconds, MessageBoxIcon icon, params ButtonMessage[] items)
        {
            using (BaseForm dlg = new BaseForm())
            {
                dlg.AutoColors = AutoColors;
                PanelMessage pMess = new PanelMessage(text, caption, null, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, items);
                dlg.SetMainPanel(pMess);
                // Same order as the standard-button overload: install the panel, start the
                // countdown, then block in ShowDialog.
                pMess.StartTimeout(timeoutSeconds);
                return dlg.ShowDialog();
            }
        }
    }
}
