using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    /// <summary>
    /// An editor page shown in a PopupDlg: the dialog takes its Caption and Icon, calls Load before
    /// showing it (OnShown), and Save or Cancel when OK or CANCEL is pressed (OnSave, OnCancel).
    /// </summary>
    public class PopupPanel : UserControl
    {
        public delegate void AdminEventHandler();

        public event AdminEventHandler OnShown;
        public event AdminEventHandler OnSave;
        public event AdminEventHandler OnCancel;

        public string Caption { get; set; }
        public Image Icon { get; set; }
        public SeltaTro.Forms.PopupDlg Dialog { get; set; }

        public new void Load()
        {
            if (OnShown != null) OnShown();
        }

        public void Save()
        {
            if (OnSave != null) OnSave();
        }

        public void Cancel()
        {
            if (OnCancel != null) OnCancel();
        }
    }

    /// <summary>A settings page of the admin dialog, listed under GroupName for the users of Mode.</summary>
    public class AdminPanel : PopupPanel
    {
        public string GroupName { get; set; }
        public AdminGroup Mode { get; set; }
        public bool Hidden { get; set; }

        public virtual string GetHelp()
        {
            return string.Empty;
        }
    }
}
