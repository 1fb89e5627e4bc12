using System.Text;
using AdvUIControls;
using DBLib.DataManager;
using DBLib.Localization;
using Renvaren.UIElements;

namespace DBLib.DB
{
    /// <summary>
    /// "INFO DATABASE" screen opened from DBCfgForm: the open connections, the kind of database of each
    /// and the tables their managers use.
    /// </summary>
    internal class DBMaintenanceForm : AdvUIForm
    {
        /// <summary>
        /// Texts are set from the localized resources after InitializeComponent. Reversing the
        /// order would leave the designer's fixed English texts showing.
        /// </summary>
        public DBMaintenanceForm()
        {
            InitializeComponent();
            uiLabelCaption.Text = Resource.uiLabelCaptionMaintenance;
            uiButtonExit.Text = Resource.uiButtonExit;
            DisableHomeButton = true;

            StringBuilder info = new StringBuilder();
            // The text is built once here and does not refresh while the screen is open. Each
            // connection gives a "name: type" line, followed by its managers indented by four
            // spaces.
            foreach (string name in DispatcherManager.Instance.GetConnectionNames())
            {
                DispatcherConnection connection = DispatcherManager.Instance[name];
                info.AppendFormat("{0}: {1}\n", name, connection.ConnectionType);
                foreach (IManager manager in connection.DataManagers)
                    info.AppendFormat("    {0} ({1})\n", manager.TableName, manager.TextHeader);
            }
            uiLabelInfo.Text = info.ToString();
        }

        void uiButtonExit_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        #region Designer
        private AdvUIElementPanelControl uiElementPanelControl;
        private UIGridPanel uiGridPanel;
        private AdvUICaption uiLabelCaption;
        private AdvUILabel uiLabelInfo;
        private AdvUIButton uiButtonExit;

        /// <summary>
        /// Rows are 40 px for the caption and 60 px for the button, which leaves 480 - 100 = 380 px
        /// for the info label. Its 360 px height plus 10 px margins fills that row.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiLabelInfo = new AdvUIControls.AdvUILabel();
            this.uiButtonExit = new AdvUIControls.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelInfo, 0, 1);
            this.uiGridPanel.Children.Add(this.uiButtonExit, 0, 2);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.Text = "INFO DATABASE";
            // 
            // uiLabelInfo
            // 
            this.uiLabelInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 10, 10, 10, 620, 360);
            this.uiLabelInfo.Name = "uiLabelInfo";
            this.uiLabelInfo.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiButtonExit
            // 
            this.uiButtonExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 50);
            this.uiButtonExit.Name = "uiButtonExit";
            this.uiButtonExit.Text = "Close";
            this.uiButtonExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExit_Click);
            // 
            // DBMaintenanceForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DBMaintenanceForm";
            this.Text = "INFO DATABASE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
