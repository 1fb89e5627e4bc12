/*
 * Defines the borderless, maximized main form and exposes the most recently constructed instance
 * through the static Instance property. On Windows CE, OnLoad reapplies the borderless, maximized,
 * no-control-box settings after the base load runs.
 */
using System;
using System.Windows.Forms;

namespace SeltaTro.Forms
{
    public partial class MainForm : BaseForm
    {
        public MainForm()
        {
            _Instance = this;
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
        }
      
        private static MainForm _Instance;

        public static MainForm Instance
        {
            get { return _Instance; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Environment.OSVersion.Platform == PlatformID.WinCE) {
                this.ControlBox = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
        }
    }
}
