using AdvUIControls.AlphaDraw;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using System;
using System.Windows.Forms;

namespace AdvUIControls.Base
{
    public partial class BaseForm : Form
    {
        BasePanel basePanel;
        /// <summary>
        /// True between PreInit and PostInit; it makes the OnLoad and OnActivated calls alternate
        /// between the two.
        /// </summary>
        private bool m_initState = false; // Cờ hiệu để tìm hiểu form có được đưa qua trạng thái ở phía trên hidden không

        public BaseForm()
        {
            InitializeComponent();

            //When set this, it can see the UI when have escape
            this.KeyPreview = true;

        }

        bool pAutoColors = true;

        public bool AutoColors
        {
            get { return this.pAutoColors; }
            set { this.pAutoColors = value; }
        }

        /// <summary>
        /// Set panel and align it to the center
        /// </summary>
        /// <param name="panel"></param>
        public void SetMainPanel(BasePanel panel)
        {
            // Centres the panel with no margin.
            this.SetMainPanel(panel, HAlignment.Center, VAlignment.Center, new Thickness(0));
        }

        /// <summary>
        /// Set panel
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="hAlignment"></param>
        /// <param name="vAlignment"></param>
        /// <param name="margin"></param>
        public void SetMainPanel(BasePanel panel, HAlignment hAlignment, VAlignment vAlignment, Thickness margin)
        {
            // Thêm panel vào form
            this.basePanel = panel;
            // Layout is suspended so the clear, add and layout changes are applied once on resume.
            this.panelControl.SuspendElementLayout();
            this.panelControl.Children.Clear();
            this.panelControl.Children.Add(this.basePanel);
            // Chỉ định các thuộc tính hiển thị của panel theo bên form (lấy bên form).
            this.basePanel.Layout = new ElementLayout(hAlignment, vAlignment, margin, this.basePanel.Size);
            // Each call subscribes again; the handler unsubscribes itself when a result arrives.
            this.basePanel.DialogResultSetted += new BasePanel.DialogResultHandler(panel_DialogResultSetted);
            this.basePanel.AutoColors = this.pAutoColors;
            this.panelControl.ResumeElementLayout(false);
        }

        /// <summary>
        /// The panel reporting a result closes the form with that result, much like a standard
        /// dialog button.
        /// </summary>
        void panel_DialogResultSetted(object sender, DialogResult result)
        {
            // Unsubscribing first stops a second result from closing the form again.
            this.basePanel.DialogResultSetted -= new BasePanel.DialogResultHandler(panel_DialogResultSetted);
            this.DialogResult = result;
            this.Close();
        }

        //Not Touch this routine. This is root of the routine drawing
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        #region OnLoad/OnActivated state init both effects
        /// <summary>
        /// When the flag is clear, PreInit runs after the base handler; when it is set, PostInit
        /// runs before it. The two handlers share this toggle, so the order of Load and Activated
        /// events decides which step runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            bool b = this.m_initState;

            if (b) { PostInit(); } // Chúng ta xử lý tác vụ ở đây.

            // We call the original base method
            base.OnLoad(e);

            if (!b)
            {
                PreInit();
            }

        }

        protected override void OnActivated(EventArgs e)
        {
            bool b = this.m_initState;

            if (b) { PostInit(); } // Chúng ta xử lý tác vụ ở đây.

            // We call the original base method
            base.OnActivated(e);

            if (!b)
            {
                PreInit();
            }
        }
        #endregion

        /// <summary>
        /// Sizes the window to the full primary screen and sets the flag so the next Load or
        /// Activated runs PostInit.
        /// </summary>
        private void PreInit()
        {
            if (this.InvokeRequired)
            {
                // Marshals the call to the UI thread, because the window handle must be used from
                // the thread that owns it.
                this.Invoke(new Action(PreInit));
                return;
            }

            // Determine physycal device screen properties to set the size of the form.
            System.Drawing.Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

            // Call API to hide VM taskbar and start menu
            Platform.SetBounds(Handle, bounds);

            this.m_initState = true;
        }

        private void PostInit()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(PostInit));
                return;
            }

            // TopMost is set before resizing so the full-screen window stays above other windows.
            this.TopMost = true;

            // Determine physycal device screen properties to set the size of the form.
            System.Drawing.Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

            // Call API to hide VM taskbar and start menu
            Platform.SetBounds(Handle, bounds);

            // Clearing the flag lets a later activation run PreInit again.
            this.m_initState = false;
        }

        // Khi disposing form main, thì hệ thống cũng dispossing luôn panel trong form main này.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
