/*
 * Base for the application's dialogs. It centres a normal-state window on the primary screen at
 * load and raises its own OnShown event just before Show or ShowDialog displays the form. Show and
 * ShowDialog hide the Form methods rather than override them, so the event fires only when they
 * are called through a BaseDialog-typed reference.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using SeltaTro.Controls;

namespace SeltaTro.Forms
{
    public partial class BaseDialog : BaseForm
    {
        public delegate void OnShownEventHandler(object sender);
        private OnShownEventHandler el;
        public event OnShownEventHandler OnShown
        {
            add { el += value; }
            remove { el -= value; }
        }

        public BaseDialog()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Maximized dialogs skip centring, and the design-mode check keeps the form from
            // moving while it is being edited.
            if (WindowState == FormWindowState.Normal)
            {
                if (!this.IsDesignMode())
                {
                    int centerHorz = Screen.PrimaryScreen.Bounds.Width / 2;
                    int centerVert = Screen.PrimaryScreen.Bounds.Height / 2;
                    Left = centerHorz - (Width / 2);
                    Top = centerVert - (Height / 2);
                    Trace.WriteLine(String.Format("{0}, {1}", Left, Top));
                }
            }
        }

        new public void Show()
        {
            DoShown();
            base.Show();
        }

        public new DialogResult ShowDialog()
        {
            DoShown();
            return base.ShowDialog();
        }

        protected virtual void DoShown()
        {
            if (el != null)
                el(this);
        }
    }
}
