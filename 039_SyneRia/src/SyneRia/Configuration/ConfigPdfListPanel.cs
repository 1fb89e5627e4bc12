/*
 * Lists the PDF printer configurations held in a repository and lets the user open or delete them.
 * Init fills the list view from repository.ToList(), and the constructor does not call it.
 * Selecting a row switches it to the selected template, whose button opens ConfigPdfForm for that
 * record's Instance. DeleteSelected asks for confirmation, removes the record and the printer
 * device of the same name, then reloads the list.
 */
using AdvUIControls.Messagebox;
using ManagedFramework;
using ManagedFramework.Configuration;
using ManagedFramework.Device;
using ManagedFramework.Device.Printer;
using Renvaren.UIElements;
using System;

namespace SyneRia.Configuration
{
    public class ConfigPdfListPanel : UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUICaption pLblTitle;
        private UITextBoxButton uiTextBoxButton1;
        private UITextBoxButton uiTextBoxButton2;
        private UITextBoxButton uiTextBoxButton3;
        private UITextBoxButton uiTextBoxButton4;
        private UITextBoxButton uiTextBoxButton5;
        /// <summary>
        /// Every list, lookup and delete in this panel goes through this one repository instance.
        /// </summary>
        private PluginSyneRia.DBStore.PluginSyneRia.ConfigPdfRepository repository = new PluginSyneRia.DBStore.PluginSyneRia.ConfigPdfRepository();
        private AdvUIControls.AdvUIListView pLstComponent;
        public InstanceDataTemplate pDataTemplate;
        public InstanceSelectedTemplate pSelectedTemplate;

        public ConfigPdfListPanel()
        {
            this.InitializeComponent();
            initResources();
            // Must come after InitializeComponent, which is what creates pSelectedTemplate.
            pSelectedTemplate.pBtn.Click += pBtn_Click;
        }

        private void initResources()
        {
            this.pLblTitle.Text = Resource.Resource.pLblTitleCfgPdfList;
        }

        private void pBtn_Click(object sender, UIMouseEventArgs e)
        {
            // A negative index means no row is selected, so nothing opens.
            if (pLstComponent.SelectedIndex < 0)
                return;

            // The as-cast yields null for any item that is not a ConfigPdf, and the form is then
            // skipped.
            PluginSyneRia.DBStore.PluginSyneRia.ConfigPdf item = pLstComponent.SelectedItem as PluginSyneRia.DBStore.PluginSyneRia.ConfigPdf;
            if (item != null)
            {
                ConfigPdfForm Configuration = new ConfigPdfForm();
                Configuration.Init(item.Instance);
                Configuration.ShowDialog();
            }
        }

        internal void Init()
        {
            var result = repository.ToList();
            if (result != null && result.Count > 0)
            {
                pLstComponent.DataSource = result;
            }
            else
            {
                // An empty or null result clears the list instead of leaving stale rows.
                pLstComponent.DataSource = null;
            }
        }

        internal bool Contains(string name)
        {
            // The name counts as taken when one or more records match, whatever their number.
            var result = repository.SelectByInstance(name);
            if (result != null && result.Count > 0)
            {
                return true;
            }
            return false;
        }

        internal void DeleteSelected()
        {
            if (pLstComponent.SelectedIndex < 0)
                return;

            PluginSyneRia.DBStore.PluginSyneRia.ConfigPdf selected = pLstComponent.SelectedItem as PluginSyneRia.DBStore.PluginSyneRia.ConfigPdf;
            // The record is removed first, then the device with the same Instance name, and Init
            // runs last so the list shows the new state.
            if (selected != null && YesNoMessage.ShowDialog(Resource.Resource.confirm_delete_instance) == System.Windows.Forms.DialogResult.Yes)
            {
                repository.Delete(selected);
                PrinterService.Instance.DeletePrinterDevice(selected.Instance);
                Init();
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

        private void InitializeComponent()
        {
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.pLstComponent = new AdvUIControls.AdvUIListView();
            this.pDataTemplate = new ManagedFramework.Configuration.InstanceDataTemplate();
            this.pSelectedTemplate = new ManagedFramework.Configuration.InstanceSelectedTemplate();
            this.pDataTemplate.SuspendLayout();
            this.pSelectedTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Stop;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocused;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Stop;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocused;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Stop;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocused;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Stop;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocused;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.Stop;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocused;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "NET AND PDF PRINTERS > PDF  PRINTERS ";
            // 
            // pLstComponent
            // 
            this.pLstComponent.AlternateDataTemplate = this.pDataTemplate;
            this.pLstComponent.DataTemplate = this.pDataTemplate;
            this.pLstComponent.EnableScroll = false;
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 10, 50, 10, 10, 620, 420);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.Padding = new Renvaren.UIElements.Thickness(1);
            this.pLstComponent.SelectedDataTemplate = this.pSelectedTemplate;
            this.pLstComponent.TabIndex = 5;
            // 
            // pDataTemplate
            // 
            this.pDataTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.pDataTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 618, 60);
            this.pDataTemplate.Name = "pDataTemplate";
            this.pDataTemplate.TabIndex = 7;
            // 
            // pSelectedTemplate
            // 
            this.pSelectedTemplate.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSelectedTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
            this.pSelectedTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 618, 60);
            this.pSelectedTemplate.Name = "pSelectedTemplate";
            this.pSelectedTemplate.TabIndex = 6;
            // 
            // ConfigPdfListPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pLblTitle);
            this.Children.Add(this.pLstComponent);
            this.Size = new System.Drawing.Size(640, 480);
            this.pDataTemplate.ResumeLayout();
            this.pSelectedTemplate.ResumeLayout();
            this.ResumeLayout();

        }
    }
}
