using System;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Template.Forms;

namespace AxleWeigher
{
    /// <summary>The plugin's main window: the axle-weighing screen, started once shown and stopped on close.</summary>
    public class frmMain : MainForm
    {
        readonly AxleWeighControl control = new AxleWeighControl { Dock = DockStyle.Fill };

        public frmMain()
        {
            Controls.Add(control);
            // The shared prompt and message windows belong to this (the UI) thread; a hidden
            // top-level form creates its handle only when asked for it.
            IntPtr handle = frmDialog.Instance.Handle;
            handle = MsgDlg.Instance.Handle;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            control.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            control.Stop();
            base.OnFormClosed(e);
        }
    }
}
