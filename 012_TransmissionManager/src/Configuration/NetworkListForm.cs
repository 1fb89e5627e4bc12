/*
 * Lists, adds, edits and deletes the network entries held in
 * ConfigFunctions.Instance.ConfigRepository.Network. The list view draws each entry with
 * NetworkDataTemplate and the selected one with NetworkSelectedTemplate, whose button opens
 * NetworkForm for that entry's Instance. Loading, adding, editing and deleting all end by calling
 * init, which replaces the list's data source with a fresh copy of the repository, so the view
 * shows changes only after that reload. The selected-template button handler is attached in the
 * constructor and detached by the close button.
 */
using Renvaren.UIElements;
using System.ComponentModel;
using TransmissionManager.Localization;

namespace TransmissionManager.Configuration
{
    internal class NetworkListForm : AdvUIControls.AdvUIForm
    {
        private IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private AdvUIControls.AdvUIListView pLstComponent;
        private NetworkDataTemplate pDataTemplate;
        private NetworkSelectedTemplate pSelectedTemplate;
        private AdvUIControls.AdvUICaption pLblTitle;
        private UIGridPanel uiGridPanel1;
        private AccessLvl.AdvUIButton pBtnClose;
        private AccessLvl.AdvUIButton pBtnAdd;
        private AccessLvl.AdvUIButton pBtnDel;

        public NetworkListForm()
        {
            this.InitializeComponent();
            this.initResources();

            // The handler is attached to the button of the selected-row template and acts on the
            // list's current selection, not on the sender.
            this.pSelectedTemplate.pBtn.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtn_Click);
        }

        private void initResources()
        {
            this.pBtnAdd.Text = Resource.pBtnAdd;
            this.pBtnClose.Text = Resource.pBtnCancel;
            this.pBtnDel.Text = Resource.pBtnDel;
            this.pLblTitle.Text = Resource.pLblTitleNetworkList;
        }

        private void init()
        {
            // ToList takes a snapshot, so repository changes made elsewhere show up only after
            // init runs again.
            this.pLstComponent.DataSource = ConfigFunctions.Instance.ConfigRepository.Network.ToList();
        }

        private void deleteSelected()
        {
            // Together, these two guards make deleting do nothing when nothing is selected or when
            // the item is not a NetworkObject.
            if (this.pLstComponent.SelectedIndex < 0)
            {
                return;
            }

            if (!(this.pLstComponent.SelectedItem is DBStore.PluginTransmissionManager.NetworkObject cSer))
            {
                return;
            }

            ConfigFunctions.Instance.ConfigRepository.Network.Delete(cSer);
            this.init();
        }

        private void pBtn_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            if (this.pLstComponent.SelectedIndex < 0)
            {
                return;
            }

            if (!(this.pLstComponent.SelectedItem is DBStore.PluginTransmissionManager.NetworkObject serComp))
            {
                return;
            }

            // The dialog is modal, so init runs only after it closes, and the list then reflects
            // any edits saved there.
            NetworkForm form = new NetworkForm(serComp.Instance);
            form.ShowDialog();
            form.Dispose();

            this.init();
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Removing a newly built delegate still works because delegate equality compares
            // target and method, so this detaches the constructor's subscription.
            this.pSelectedTemplate.pBtn.Click -= new Renvaren.UIElements.UIMouseEventHandler(this.pBtn_Click);

            this.Close();
        }

        private void NetworkListForm_Load(object sender, System.EventArgs e)
        {
            this.init();
        }

        private void pBtnAdd_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                string instance = AdvUIControls.Messagebox.UIInputBox.ShowInputBox(Resource.insert_instance, string.Empty);

                // A cancelled or blank input box ends here without touching the repository.
                if (string.IsNullOrEmpty(instance))
                {
                    return;
                }

                var network = ConfigFunctions.Instance.ConfigRepository.Network.SelectByInstance(instance);

                // An existing entry with the same instance name is refused with a message, so this
                // path never creates a second entry for one instance.
                if (network != null)
                {
                    AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.err_instance_name);
                }
                else
                {
                    NetworkForm form = new NetworkForm(instance);
                    form.ShowDialog();

                    this.init();
                }
            }
            catch (System.Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        private void pBtnDel_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                this.deleteSelected();
            }
            catch (System.Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkListForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.pLstComponent = new AdvUIControls.AdvUIListView();
            this.pDataTemplate = new global::TransmissionManager.Configuration.NetworkDataTemplate();
            this.pSelectedTemplate = new global::TransmissionManager.Configuration.NetworkSelectedTemplate();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnClose = new AccessLvl.AdvUIButton();
            this.pBtnAdd = new AccessLvl.AdvUIButton();
            this.pBtnDel = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pDataTemplate.SuspendLayout();
            this.pSelectedTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl1.Children.Add(this.pLstComponent);
            this.uiElementPanelControl1.Children.Add(this.pLblTitle);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // pLstComponent
            // 
            this.pLstComponent.AlternateDataTemplate = this.pDataTemplate;
            this.pLstComponent.DataTemplate = this.pDataTemplate;
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 10, 50, 10, 70, 620, 360);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.SelectedDataTemplate = this.pSelectedTemplate;
            this.pLstComponent.TabIndex = 5;
            // 
            // pDataTemplate
            // 
            this.pDataTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 618, 60);
            this.pDataTemplate.Name = "pDataTemplate";
            this.pDataTemplate.TabIndex = 7;
            // 
            // pSelectedTemplate
            // 
            this.pSelectedTemplate.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSelectedTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 618, 60);
            this.pSelectedTemplate.Name = "pSelectedTemplate";
            this.pSelectedTemplate.TabIndex = 6;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "TRANSMISSION > NETWORK";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.pBtnClose, 3, 0);
            this.uiGridPanel1.Children.Add(this.pBtnAdd, 0, 0);
            this.uiGridPanel1.Children.Add(this.pBtnDel, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(210, Renvaren.UIElements.GridLineValueType.Fill, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.TabIndex = 6;
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Text = "CLOSE";
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pBtnAdd
            // 
            this.pBtnAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 155, 50);
            this.pBtnAdd.Name = "pBtnAdd";
            this.pBtnAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnAdd.SmartImage")));
            this.pBtnAdd.TabIndex = 1;
            this.pBtnAdd.Text = "Add";
            this.pBtnAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnAdd_Click);
            // 
            // pBtnDel
            // 
            this.pBtnDel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 155, 50);
            this.pBtnDel.Name = "pBtnDel";
            this.pBtnDel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnDel.SmartImage")));
            this.pBtnDel.TabIndex = 1;
            this.pBtnDel.Text = "Delete";
            this.pBtnDel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDel_Click);
            // 
            // NetworkListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NetworkListForm";
            this.Text = "Transmission > Network";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.NetworkListForm_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pDataTemplate.ResumeLayout();
            this.pSelectedTemplate.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
