/*
 * Shows the serial entries held in ConfigFunctions.Instance.ConfigRepository.Serial in a list and
 * lets the user add, edit or delete them. Each path that changes data ends by calling init, which
 * binds the list to a fresh ToList() snapshot of the repository, so the list shows the
 * repository's state after each dialog or deletion. The Load event does the first bind. Editing
 * starts from a button inside the selected-row template and opens SerialForm with the row's
 * Instance. Adding asks for an instance name and opens the same SerialForm for it.
 */
using AdvUIControls;
using TransmissionManager.DBStore.PluginTransmissionManager;
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Log;
using AdvUIControls.Messagebox;

namespace TransmissionManager.Configuration
{
    public class SerialListForm : AdvUIForm
    {

        #region "Costruttore"
        public SerialListForm()
        {
            InitializeComponent();

            //Inizializzazione
            initResources();

            //Eventi    
            this.pSelectedTemplate.pBtn.Click  += new UIMouseEventHandler(pBtn_Click);
            
        }
        #endregion

        #region "Funzioni Private"

        /// <summary>
        /// Replaces the designer's fixed captions such as "Add" and "CLOSE" with localized text.
        /// The close button gets the cancel string.
        /// </summary>
        private void initResources()
        {
            this.pBtnAdd.Text = Localization.Resource.pBtnAdd;
            this.pBtnClose.Text = Localization.Resource.pBtnCancel;
            this.pBtnDel.Text = Localization.Resource.pBtnDel;
            this.pLblTitle.Text = Localization.Resource.pLblTitleSerialList;

        }

        /// <summary>
        /// Does nothing when no row is selected or when the selected item is not a SerialObject.
        /// Otherwise it opens the editor modally for that instance and then rebinds the list.
        /// </summary>
        private void pBtn_Click(object sender, UIMouseEventArgs e)
        {
            if(this.pLstComponent.SelectedIndex<0)
            {
                return;
            }

            SerialObject pSerialObject = this.pLstComponent.SelectedItem as SerialObject;
            if(pSerialObject==null)
            {
                return;
            }

            SerialForm pForm = new SerialForm(pSerialObject.Instance);
            pForm.ShowDialog();
            init();
        }

        #endregion

        #region "Eventi Form"

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void SerialListForm_Load(object sender, EventArgs e)
        {
            //inizializzo la lista
            init();
        }

        private void pBtnAdd_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // When the input is null or empty, nothing is added and no form opens.
                String pInstance = UIInputBox.ShowInputBox(Localization.Resource.insert_instance, String.Empty);
                if(!String.IsNullOrEmpty(pInstance))
                {
                    // A non-null match means the name is already used, so an error is shown and no
                    // form opens.
                    if (ConfigFunctions.Instance.ConfigRepository.Serial.SelectByInstance(pInstance) != null)
                    {
                        OkMessage.ShowDialog(Localization.Resource.err_instance_name);
                        return;
                    }

                    SerialForm pForm = new SerialForm(pInstance);
                    pForm.ShowDialog();
                    init();
                }
                
            }
            catch(Exception ex)
            {
                // Errors are only logged, and the user sees no message.
                LogFile.StoreError(ex);
            }

        }

        private void pBtnDel_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                deleteSelected();
            }
            catch(Exception ex)
            {
                LogFile.StoreError(ex);
            }

        }

        /// <summary>
        /// Inizializzazione Custom
        /// Form
        /// </summary>
        private void init()
        {

            // Binds a new list on every call rather than updating the old one, so rows added,
            // edited or deleted elsewhere show up after each refresh.
            this.pLstComponent.DataSource = ConfigFunctions.Instance.ConfigRepository.Serial.ToList();


            
        }

        /// <summary>
        /// Uses the same selection guards as editing. It deletes right away, without asking, and
        /// then rebinds the list.
        /// </summary>
        private void deleteSelected()
        {
            if(this.pLstComponent.SelectedIndex<0)
            {
                return;
            }

            SerialObject pSerialObject = this.pLstComponent.SelectedItem as SerialObject;
            //trovo l'oggetto
            if(pSerialObject!=null)
            {
                ConfigFunctions.Instance.ConfigRepository.Serial.Delete(pSerialObject);
                init();
            }
        }

        #endregion

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialListForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.pLstComponent = new AdvUIControls.AdvUIListView();
            this.pDataTemplate = new SerialDataTemplate();
            this.pSelectedTemplate = new global::TransmissionManager.Configuration.SerialSelectedTemplate();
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
            this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Tile;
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
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 50, 10, 70, 620, 360);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.SelectedDataTemplate = this.pSelectedTemplate;
            this.pLstComponent.TabIndex = 5;
            // 
            // pDataTemplate
            // 
            this.pDataTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 618, 60);
            this.pDataTemplate.Name = "pDataTemplate";
            this.pDataTemplate.TabIndex = 7;
            // 
            // pSelectedTemplate
            // 
            this.pSelectedTemplate.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pSelectedTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 618, 60);
            this.pSelectedTemplate.Name = "pSelectedTemplate";
            this.pSelectedTemplate.TabIndex = 6;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "TRANSMISSION > SERIAL";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiGridPanel1.Children.Add(this.pBtnClose, 3, 0);
            this.uiGridPanel1.Children.Add(this.pBtnAdd, 0, 0);
            this.uiGridPanel1.Children.Add(this.pBtnDel, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fit, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(210D, Renvaren.UIElements.GridLineValueType.Fit, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel1.TabIndex = 6;
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Text = "CLOSE";
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pBtnAdd
            // 
            this.pBtnAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 155, 50);
            this.pBtnAdd.Name = "pBtnAdd";
            this.pBtnAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnAdd.SmartImage")));
            this.pBtnAdd.TabIndex = 1;
            this.pBtnAdd.Text = "Add";
            this.pBtnAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnAdd_Click);
            // 
            // pBtnDel
            // 
            this.pBtnDel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 155, 50);
            this.pBtnDel.Name = "pBtnDel";
            this.pBtnDel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnDel.SmartImage")));
            this.pBtnDel.TabIndex = 1;
            this.pBtnDel.Text = "Delete";
            this.pBtnDel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDel_Click);
            // 
            // SerialListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SerialListForm";
            this.Text = "Transmission > Serial";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SerialListForm_Load);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pDataTemplate.ResumeLayout();
            this.pSelectedTemplate.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region "Componenti Interfaccia"
        private AdvUIElementPanelControl uiElementPanelControl1;
        private AdvUIListView pLstComponent;
        private SerialDataTemplate pDataTemplate;
        private SerialSelectedTemplate pSelectedTemplate;
        private AdvUICaption pLblTitle;
        private UIGridPanel uiGridPanel1;
        private AccessLvl.AdvUIButton pBtnClose;
        private AccessLvl.AdvUIButton pBtnAdd;
        private AccessLvl.AdvUIButton pBtnDel;    
        #endregion
    }
}
