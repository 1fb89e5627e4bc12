using System;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Template.Forms;
using zendalia.Panels;

namespace SeltaTro.Template
{
    /// <summary>The plugin's main window: the main screen ucMain, started once shown and stopped on close.</summary>
    public class frmMain : MainForm
    {
        readonly ucMain main = new ucMain { Dock = DockStyle.Fill };

        public frmMain()
        {
            Controls.Add(main);
            // The shared prompt and message windows belong to this (the UI) thread; a hidden
            // top-level form creates its handle only when asked for it.
            IntPtr handle = frmDialog.Instance.Handle;
            handle = MsgDlg.Instance.Handle;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            main.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            main.Stop();
            base.OnFormClosed(e);
        }
    }
}
