/*
 * Borderless, always-on-top yellow status window shared through Instance. Instance creates a new
 * window when none exists or the previous one was disposed. ShowMessage, HideMessage and the
 * Caption setter may be called from any thread: off the UI thread they post themselves with
 * BeginInvoke and return at once.
 */
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace SeltaTro.Forms
{
    /// <summary>
    /// A status message kept on top of the screen without waiting for the user (motion, photo-eye,
    /// idle messages, countdowns); one window is shared by the whole application.
    /// </summary>
    public class MsgDlg : BaseForm
    {
        static MsgDlg _Instance;
        readonly Label3D label = new Label3D();

        public static MsgDlg Instance
        {
            get
            {
                // Creation is lazy and unlocked, so the window belongs to the thread that first
                // reads Instance.
                if (_Instance == null || _Instance.IsDisposed) _Instance = new MsgDlg();
                return _Instance;
            }
        }

        public MsgDlg()
        {
            label.Dock = DockStyle.Fill;
            label.Font = new Font("Arial", 24F, FontStyle.Bold);
            label.BackColor = Color.Yellow;
            label.BorderWidth = 2;
            label.TextStyle = TextStyle.Shadow;
            Controls.Add(label);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(560, 160);
        }

        public string Caption
        {
            get { return label.Text; }
            // Setting Caption changes the text but neither shows nor hides the window.
            set { if (InvokeRequired) BeginInvoke(new MethodInvoker(() => label.Text = value)); else label.Text = value; }
        }

        public void ShowMessage(string Message)
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(() => ShowMessage(Message))); return; }
            label.Text = Message;
            Show();
            // BringToFront raises the window above the others even when it was already visible.
            BringToFront();
        }

        public void HideMessage()
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(HideMessage)); return; }
            Hide();
        }
    }
}
