using System;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Admin;
using SeltaTro.Forms;

namespace SeltaTro.Controls
{
    /// <summary>
    /// The logo corner of the main screens. Held down for TimerDuration seconds it asks for a
    /// password: the user or tech password opens the admin dialog at that level; any other
    /// password goes to OnExternalPassword. BeforePassword and AfterPassword wrap the whole visit.
    /// </summary>
    public class LogoButton : TransparentControl
    {
        public delegate void LogoEventHandler();
        public delegate void PasswordEventHandler(string password);

        public static event PasswordEventHandler OnExternalPassword;
        public event LogoEventHandler BeforePassword;
        public event LogoEventHandler AfterPassword;

        readonly Timer timer = new Timer();
        string _TechPassword, _UserPassword;

        public LogoButton()
        {
            timer.Tick += timer_Tick;
        }

        public bool IsPressed { get; set; }
        public int TimerDuration { get; set; } = 3;

        /// <summary>The password set under Passwords/Tech in the local settings, else the built-in one.</summary>
        public string TechPassword
        {
            get { return Utility.LocalSettings.ReadString("Passwords", "Tech", _TechPassword) is string s && s.Length > 0 ? s : _TechPassword; }
            set { _TechPassword = value; }
        }

        public string UserPassword
        {
            get { return Utility.LocalSettings.ReadString("Passwords", "User", _UserPassword) is string s && s.Length > 0 ? s : _UserPassword; }
            set { _UserPassword = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            IsPressed = true;
            timer.Interval = Math.Max(1, TimerDuration) * 1000;
            timer.Enabled = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            IsPressed = false;
            timer.Enabled = false;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;
            if (!IsPressed) return;
            IsPressed = false;
            if (BeforePassword != null) BeforePassword();
            try
            {
                string password = PasswordDialog.GetPassword();
                if (string.IsNullOrEmpty(password)) return;
                if (password == UserPassword)
                    Administration.ShowAdmin(AdminGroup.User);
                else if (password == TechPassword)
                    Administration.ShowAdmin(AdminGroup.Technician);
                else if (OnExternalPassword != null)
                    OnExternalPassword(password);
            }
            finally
            {
                if (AfterPassword != null) AfterPassword();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor);
        }
    }
}
