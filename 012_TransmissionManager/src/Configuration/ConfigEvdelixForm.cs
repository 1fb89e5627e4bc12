using System;
using System.Collections.Generic;
using System.Linq;

namespace TransmissionManager.Configuration
{
    internal class ConfigEvdelixForm : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Component Constructor
        /// </summary>
        public ConfigEvdelixForm()
        {
            // The designer must build the controls before the resources, limits and lists below
            // touch them.
            InitializeComponent();
            initResources();
            // These limits repeat the ones set in InitializeComponent, so a change must be made in
            // both places.
            pTxtTerminal.MaxValue = 999;
            pTxtTerminal.MinValue = 0;
            this.pTxtTerminal.MaxLength = 9;
            // The Value strings are the ones stored through the bound SelectedValue. The
            // TextChanged handler compares against "val_Standard_2015" with exact case, so
            // renaming either side breaks the match.
            pComboResponse.DataSource = new DBStore.PluginTransmissionManager.ConfigEvdelixResponse[] { new DBStore.PluginTransmissionManager.ConfigEvdelixResponse("val_standard", Localization.Resource.val_Standard), new DBStore.PluginTransmissionManager.ConfigEvdelixResponse("val_Standard_2015", Localization.Resource.val_standard_2015), new DBStore.PluginTransmissionManager.ConfigEvdelixResponse("val_Spec", Localization.Resource.val_Spec), new DBStore.PluginTransmissionManager.ConfigEvdelixResponse("val_NumeroTerminale", Localization.Resource.val_NumeroTerminale), new DBStore.PluginTransmissionManager.ConfigEvdelixResponse("val_NumeroMatricola", Localization.Resource.val_NumeroMatricola) };
            cmbWeighingRequest.DataSource = new DBStore.PluginTransmissionManager.WeighingRequest[] { new DBStore.PluginTransmissionManager.WeighingRequest() { Value = "val_Serial", Translated = Localization.Resource.val_Serial }, new DBStore.PluginTransmissionManager.WeighingRequest() { Value = "val_Key", Translated = Localization.Resource.val_Key } };
            cmbDataTransmission.DataSource = new DBStore.PluginTransmissionManager.DataTransmission[] { new DBStore.PluginTransmissionManager.DataTransmission() { Value = "val_Serial", Translated = Localization.Resource.val_Serial }, new DBStore.PluginTransmissionManager.DataTransmission() { Value = "val_EndOperation", Translated = Localization.Resource.val_EndOperation } };
            // The lists are filled before init assigns the DataContext, so the bound values have
            // their items to select.
            init();
            initKeyboard();
        }

        private void initResources()
        {
            lblDataTransmission.Text = Localization.Resource.lblDataTransmission;
            lblMemoriseTare.Text = Localization.Resource.lblTransmissionTare;
            lblTransmission.Text = Localization.Resource.lblTransmission;
            lblWeighingRequest.Text = Localization.Resource.lblWeighingRequest;
            lblExcludeACKNACK.Text = Localization.Resource.lblExcludeACKNACK;
            pBtnCancel.Text = Localization.Resource.pBtnCancel;
            pBtnSave.Text = Localization.Resource.pBtnSave;
            pLblNr.Text = Localization.Resource.pLblNr;
            pLblResponse.Text = Localization.Resource.pLblResponse;
            pLblTitle.Text = Localization.Resource.pLblTitleCfgEvdelixForm;
            lblEnableScaleSelection.Text = Localization.Resource.lblEnableScaleSelection;
        }

        private void initKeyboard()
        {
            AdvUIControls.AdvKeyboard kb = new AdvUIControls.AdvKeyboard(this);
            // Only the terminal number gets the on-screen keyboard. The other fields are combo
            // boxes and check boxes.
            pTxtTerminal.SetVirtualKeyboard(kb);
        }

        private void uiButton1_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // The panel's DataContext is the ConfigEvdelix set in init, so what the bindings
                // edited is what gets saved.
                ConfigFunctions.Instance.ConfigRepository.ConfigEvdelix.Update(uiPagePanel.DataContext as DBStore.PluginTransmissionManager.ConfigEvdelix);
                //close
                this.Close();
            }
            catch (Exception ex)
            {
                // handle exception
                Log.LogFile.ReportError(ex);
                // On failure the form stays open with the edits in place, so the user can correct
                // them and save again.
                System.Windows.Forms.MessageBox.Show(this, ex.Message);
            }
        }

        //sets serial1,serial2,network1 as values to be configured
        private void init()
        {
            List<String> objl1 = new List<string>();
            // The empty first entry lets the user choose no transmission channel.
            objl1.Add("");
            List<DBStore.PluginTransmissionManager.SerialObject> serial = ConfigFunctions.Instance.ConfigRepository.Serial.ToList();
            if (serial != null)
            {
                foreach (DBStore.PluginTransmissionManager.SerialObject obj in serial)
                {
                    // Serial instances come first and then network ones. A name found in both
                    // appears once, in its serial position.
                    if (!objl1.Contains(obj.Instance))
                    {
                        objl1.Add(obj.Instance);
                    }
                }
            }
            List<DBStore.PluginTransmissionManager.NetworkObject> networkl = ConfigFunctions.Instance.ConfigRepository.Network.ToList();
            if (networkl != null)
            {
                foreach (DBStore.PluginTransmissionManager.NetworkObject obj in networkl)
                {
                    if (!objl1.Contains(obj.Instance))
                    {
                        objl1.Add(obj.Instance);
                    }
                }
            }
            // The Transmission binding matches SelectedItem against these strings, so a stored
            // value missing from this list cannot be shown as selected.
            this.cmbTransmission.DataSource = objl1.ToArray();
            this.uiPagePanel.DataContext = ConfigFunctions.Instance.ConfigConfigEvdelix;
        }

        private void pComboResponse_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void pComboResponse_TextChanged(object sender, EventArgs e)
        {
            // The check runs whenever the shown text changes, so it also follows a value set
            // through the binding. With "Standard 2015", the tare check box is hidden, but its
            // label is only disabled. The terminal number is disabled as well. Every other
            // response type restores all four controls.
            if (this.pComboResponse.SelectedItem != null && ((DBStore.PluginTransmissionManager.ConfigEvdelixResponse)this.pComboResponse.SelectedItem).Value == "val_Standard_2015")
            {
                this.chkMemoriseTare.Visible = false;
                this.lblMemoriseTare.Enabled = false;
                this.pTxtTerminal.Enabled = false;
                this.pLblNr.Enabled = false;
            }
            else
            {
                this.chkMemoriseTare.Visible = true;
                this.lblMemoriseTare.Enabled = true;
                this.pTxtTerminal.Enabled = true;
                this.pLblNr.Enabled = true;
            }
        }

        private void uiButtonPreviousPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.uiPagePanel.ShowPreviousPage();
        }

        private void uiButtonNextPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.uiPagePanel.ShowNextPage();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigEvdelixForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AccessLvl.AdvUIButton();
            this.pBtnSave = new AccessLvl.AdvUIButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiPanel1 = new Renvaren.UIElements.UIPanel();
            this.uiButtonNextPage = new AccessLvl.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pTxtTerminal = new AdvUIControls.AdvUITextBox();
            this.pComboResponse = new AdvUIControls.AdvUIComboBox();
            this.pLblResponse = new AdvUIControls.AdvUILabel();
            this.pLblNr = new AdvUIControls.AdvUILabel();
            this.lblWeighingRequest = new AdvUIControls.AdvUILabel();
            this.cmbWeighingRequest = new AdvUIControls.AdvUIComboBox();
            this.lblDataTransmission = new AdvUIControls.AdvUILabel();
            this.cmbDataTransmission = new AdvUIControls.AdvUIComboBox();
            this.chkMemoriseTare = new AdvUIControls.AdvUICheckBox();
            this.lblMemoriseTare = new AdvUIControls.AdvUILabel();
            this.lblTransmission = new AdvUIControls.AdvUILabel();
            this.cmbTransmission = new AdvUIControls.AdvUIComboBox();
            this.lblExcludeACKNACK = new AdvUIControls.AdvUILabel();
            this.chkExcludeACKNACK = new AdvUIControls.AdvUICheckBox();
            this.uiPanel2 = new Renvaren.UIElements.UIPanel();
            this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.lblEnableScaleSelection = new AdvUIControls.AdvUILabel();
            this.chkEnableScaleSelection = new AdvUIControls.AdvUICheckBox();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.uiUniformGrid1);
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.pLblTitle);
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.uiPagePanel);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.pBtnCancel);
            ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButton1_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 310, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "TRANSMISSION > EVDELIX";
            // 
            // uiPagePanel
            // 
            ((Renvaren.UIElements.UIPanel)(this.uiPagePanel)).Children.Add(this.uiPanel1);
            ((Renvaren.UIElements.UIPanel)(this.uiPagePanel)).Children.Add(this.uiPanel2);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 2, 40, 8, 65, 630, 375);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 9;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Children.Add(this.uiButtonNextPage);
            this.uiPanel1.Children.Add(this.uiGridPanel1);
            this.uiPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 375);
            this.uiPanel1.Name = "uiPanel1";
            // 
            // uiButtonNextPage
            // 
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Fill, 558, 0, 0, 0, 60, 375);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel1.Children.Add(this.pTxtTerminal, 1, 4);
            this.uiGridPanel1.Children.Add(this.pComboResponse, 1, 3);
            this.uiGridPanel1.Children.Add(this.pLblResponse, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblNr, 0, 4);
            this.uiGridPanel1.Children.Add(this.lblWeighingRequest, 0, 0);
            this.uiGridPanel1.Children.Add(this.cmbWeighingRequest, 1, 0);
            this.uiGridPanel1.Children.Add(this.lblDataTransmission, 0, 1);
            this.uiGridPanel1.Children.Add(this.cmbDataTransmission, 1, 1);
            this.uiGridPanel1.Children.Add(this.chkMemoriseTare, 1, 2);
            this.uiGridPanel1.Children.Add(this.lblMemoriseTare, 0, 2);
            this.uiGridPanel1.Children.Add(this.lblTransmission, 0, 5);
            this.uiGridPanel1.Children.Add(this.cmbTransmission, 1, 5);
            this.uiGridPanel1.Children.Add(this.lblExcludeACKNACK, 0, 6);
            this.uiGridPanel1.Children.Add(this.chkExcludeACKNACK, 1, 6);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 2, 66, 6, 564, 367);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pTxtTerminal
            // 
            this.pTxtTerminal.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_NumeroTerminale", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtTerminal.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtTerminal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.pTxtTerminal.MaxValue = 999;
            this.pTxtTerminal.MinValue = 0;
            this.pTxtTerminal.Name = "pTxtTerminal";
            this.pTxtTerminal.TabIndex = 5;
            // 
            // pComboResponse
            // 
            this.pComboResponse.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_TipoRisposta", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboResponse.DisplayMember = "Translated";
            this.pComboResponse.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.pComboResponse.Name = "pComboResponse";
            this.pComboResponse.TabIndex = 13;
            this.pComboResponse.ValueMember = "Value";
            this.pComboResponse.TextChanged += new System.EventHandler(this.pComboResponse_TextChanged);
            // 
            // pLblResponse
            // 
            this.pLblResponse.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.pLblResponse.Name = "pLblResponse";
            this.pLblResponse.TabIndex = 12;
            this.pLblResponse.Text = "Type of response";
            // 
            // pLblNr
            // 
            this.pLblNr.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.pLblNr.Name = "pLblNr";
            this.pLblNr.TabIndex = 12;
            this.pLblNr.Text = "Terminal number";
            // 
            // lblWeighingRequest
            // 
            this.lblWeighingRequest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.lblWeighingRequest.Name = "lblWeighingRequest";
            this.lblWeighingRequest.TabIndex = 12;
            this.lblWeighingRequest.Text = "Weighing request";
            // 
            // cmbWeighingRequest
            // 
            this.cmbWeighingRequest.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_RichiestaPesatura", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.cmbWeighingRequest.DisplayMember = "Translated";
            this.cmbWeighingRequest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.cmbWeighingRequest.Name = "cmbWeighingRequest";
            this.cmbWeighingRequest.TabIndex = 13;
            this.cmbWeighingRequest.ValueMember = "Value";
            // 
            // lblDataTransmission
            // 
            this.lblDataTransmission.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.lblDataTransmission.Name = "lblDataTransmission";
            this.lblDataTransmission.TabIndex = 12;
            this.lblDataTransmission.Text = "Data transmission";
            // 
            // cmbDataTransmission
            // 
            this.cmbDataTransmission.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_TrasmissioneDati", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.cmbDataTransmission.DisplayMember = "Translated";
            this.cmbDataTransmission.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.cmbDataTransmission.Name = "cmbDataTransmission";
            this.cmbDataTransmission.TabIndex = 13;
            this.cmbDataTransmission.ValueMember = "Value";
            // 
            // chkMemoriseTare
            // 
            this.chkMemoriseTare.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.chkMemoriseTare.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_MemorizzaTara", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.chkMemoriseTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.chkMemoriseTare.Name = "chkMemoriseTare";
            this.chkMemoriseTare.TabIndex = 14;
            this.chkMemoriseTare.Text = "\r\n";
            // 
            // lblMemoriseTare
            // 
            this.lblMemoriseTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.lblMemoriseTare.Name = "lblMemoriseTare";
            this.lblMemoriseTare.TabIndex = 12;
            this.lblMemoriseTare.Text = "Memorise tare";
            // 
            // lblTransmission
            // 
            this.lblTransmission.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.lblTransmission.Name = "lblTransmission";
            this.lblTransmission.TabIndex = 12;
            this.lblTransmission.Text = "Transmission";
            // 
            // cmbTransmission
            // 
            this.cmbTransmission.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "Transmission", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.cmbTransmission.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.cmbTransmission.Name = "cmbTransmission";
            this.cmbTransmission.TabIndex = 13;
            // 
            // lblExcludeACKNACK
            // 
            this.lblExcludeACKNACK.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.lblExcludeACKNACK.Name = "lblExcludeACKNACK";
            this.lblExcludeACKNACK.TabIndex = 12;
            this.lblExcludeACKNACK.Text = "Exclude ACK-NACK";
            // 
            // chkExcludeACKNACK
            // 
            this.chkExcludeACKNACK.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.chkExcludeACKNACK.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_EscludiACKNACK", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.chkExcludeACKNACK.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 276, 46);
            this.chkExcludeACKNACK.Name = "chkExcludeACKNACK";
            this.chkExcludeACKNACK.TabIndex = 14;
            this.chkExcludeACKNACK.Text = "\r\n";
            // 
            // uiPanel2
            // 
            this.uiPanel2.Children.Add(this.uiButtonPreviousPage);
            this.uiPanel2.Children.Add(this.uiGridPanel2);
            this.uiPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 375);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.TabIndex = 1;
            // 
            // uiButtonPreviousPage
            // 
            this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPreviousPage.Flat = true;
            this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 60, 375);
            this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
            this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
            this.uiButtonPreviousPage.TabIndex = 2;
            this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanel2.Children.Add(this.lblEnableScaleSelection, 0, 0);
            this.uiGridPanel2.Children.Add(this.chkEnableScaleSelection, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 67, 4, -7, 4, 570, 367);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.TabIndex = 2;
            // 
            // lblEnableScaleSelection
            // 
            this.lblEnableScaleSelection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 279, 46);
            this.lblEnableScaleSelection.Name = "lblEnableScaleSelection";
            this.lblEnableScaleSelection.TabIndex = 12;
            this.lblEnableScaleSelection.Text = "Enable Scale Selection";
            // 
            // chkEnableScaleSelection
            // 
            this.chkEnableScaleSelection.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.chkEnableScaleSelection.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_AbilitaSelBil", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.chkEnableScaleSelection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 279, 46);
            this.chkEnableScaleSelection.Name = "chkEnableScaleSelection";
            this.chkEnableScaleSelection.TabIndex = 14;
            this.chkEnableScaleSelection.Text = "\r\n";
            // 
            // ConfigEvdelixForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigEvdelixForm";
            this.Text = "Transmission > EVDELIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton pBtnCancel;
        private AccessLvl.AdvUIButton pBtnSave;
        private AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private Renvaren.UIElements.UIPanel uiPanel1;
        private AccessLvl.AdvUIButton uiButtonNextPage;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUITextBox pTxtTerminal;
        private AdvUIControls.AdvUIComboBox pComboResponse;
        private AdvUIControls.AdvUILabel pLblResponse;
        private AdvUIControls.AdvUILabel pLblNr;
        private AdvUIControls.AdvUILabel lblWeighingRequest;
        private AdvUIControls.AdvUIComboBox cmbWeighingRequest;
        private AdvUIControls.AdvUILabel lblDataTransmission;
        private AdvUIControls.AdvUIComboBox cmbDataTransmission;
        private AdvUIControls.AdvUICheckBox chkMemoriseTare;
        private AdvUIControls.AdvUILabel lblMemoriseTare;
        private AdvUIControls.AdvUILabel lblTransmission;
        private AdvUIControls.AdvUIComboBox cmbTransmission;
        private AdvUIControls.AdvUILabel lblExcludeACKNACK;
        private AdvUIControls.AdvUICheckBox chkExcludeACKNACK;
        private Renvaren.UIElements.UIPanel uiPanel2;
        private AccessLvl.AdvUIButton uiButtonPreviousPage;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AdvUIControls.AdvUILabel lblEnableScaleSelection;
        private AdvUIControls.AdvUICheckBox chkEnableScaleSelection;
    }
}
