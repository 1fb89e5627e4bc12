/*
 * Shows a borderless, maximized form that holds the e-mail settings panel above a one-row grid
 * with Close and Save buttons. Save asks the panel to store its values and closes the form only
 * when that succeeds.
 */
namespace EMail.Configuration
{
    using System;
    using System.Windows.Forms;
    using AdvUIControls;
    using Renvaren.UIElements;

    using Log;

    partial class EmailForm 
    {
        #region [ Constructor ]

        /// <summary>
        /// Create Form EmailForm
        /// </summary>
        public static void ShowEmailConfigurationForm()
        {
            #region [ Process ]

            EmailForm emailForm = new EmailForm();
            // Show is non-modal, so this method returns at once.
            emailForm.Show();

            #endregion
        }

        /// <summary>
        /// Form EmailForm constructor
        /// </summary>
        private EmailForm()
        {
            this.InitializeComponent();
            this.InitKeyboard();
            // Runs after InitializeComponent, so the localized captions replace the fixed "Close"
            // and "Save" texts set there.
            this.initResources();
        }

        #endregion

        #region [ Methods ]

        private void InitKeyboard()
        {
            // Set the Keyboard property
            this.pPnlEmail.Keyboard = new AdvUIControls.AdvKeyboard(this);
        }

        void initResources()
        {
            this.pBtnCancel.Text = Localization.Resource.pBtnCancel;
            this.pBtnSave.Text = Localization.Resource.pBtnSave;
        }

        private void pBtnCancel_Click(object sender, UIMouseEventArgs e)
        {
            base.Close();
        }

        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // If Save throws, the error is reported and the form stays open with the entered
                // values still in place.
                this.pPnlEmail.Save();
                base.Close();
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        #endregion

        #region [ Dispose ]
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region [ Designer ]
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailForm));
            this.pPnlEmail = new EmailPanel();
            this.uiElementPanelControl1 = new AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AdvUIButton();
            this.pBtnSave = new AdvUIButton();
            this.pPnlEmail.SuspendLayout();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // pPnlEmail
            // 
            this.pPnlEmail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 60, 640, 420);
            this.pPnlEmail.Name = "pPnlEmail";
            this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Zoom;
            this.uiElementPanelControl1.Children.Add(this.pPnlEmail);
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 310, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // EmailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EmailForm";
            this.Text = "EmailForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pPnlEmail.ResumeLayout();
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    };
}
