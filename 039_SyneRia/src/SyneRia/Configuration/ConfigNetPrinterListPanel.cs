/*
 * Shows the stored network printer settings in a list view and lets the user edit or delete the
 * selected entry. Init binds every record from the repository to the list. The button on the
 * selected-row template opens an edit dialog for that row's instance. DeleteSelected removes both
 * the stored record and the printer device, then calls Init to rebuild the list.
 */
using System.Collections.Generic;
using ManagedFramework.Device.Printer;
using PluginSyneRia.DBStore.PluginSyneRia;
using Renvaren.UIElements;
using System.Windows.Forms;
using ManagedFramework;

namespace SyneRia.Configuration
{
    public partial class ConfigNetPrinterListPanel : UIUserPanel
    {

        #region Fields

        private ConfigNetPrinterRepository repository = new ConfigNetPrinterRepository();
        #endregion

        public ConfigNetPrinterListPanel()
        {
            InitializeComponent();
            initResources();
            // This must come after InitializeComponent, because pSelectedTemplate is only created
            // there.
            this.pSelectedTemplate.pBtn.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtn_Click);
        }

        private void initResources()
        {
            this.pLblTitle.Text = Resource.Resource.pLblTitleCfgPrinterList;
        }

        void pBtn_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // A negative index means no row is selected.
            if(this.pLstComponent.SelectedIndex<0)
            {
                return;
            }
            ConfigNetPrinter selectConfigPrinter = this.pLstComponent.SelectedItem as ConfigNetPrinter;
            if (selectConfigPrinter != null)
            {
                ConfigNetPrinterForm dialog = new ConfigNetPrinterForm();
                dialog.Init(selectConfigPrinter.Instance);
                dialog.ShowDialog();
            }
        }

        internal void Init()
        {
            List<ConfigNetPrinter> list = repository.ToList();
            // A null or empty result clears the data source instead of binding an empty list.
            if (list != null && list.Count > 0)
            {
                this.pLstComponent.DataSource = list;
            }
            else 
            {
                this.pLstComponent.DataSource = null;
            }
        }

        internal bool Contains(string name)
        {
            // Returns true when at least one stored record has this instance name.
            List<ConfigNetPrinter> list = repository.SelectByInstance(name);
            if (list != null && list.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        internal void DeleteSelected()
        {
            if(this.pLstComponent.SelectedIndex<0)
            {
                return;
            }
            ConfigNetPrinter selectConfigPrinter = this.pLstComponent.SelectedItem as ConfigNetPrinter;
            if (selectConfigPrinter != null)
            {
                // Nothing is deleted unless the user answers Yes.
                if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Resource.Resource.confirm_delete_instance) == DialogResult.Yes)
                {
                    // The record is deleted first, then the device with the same instance, and
                    // Init reloads the list so the row disappears.
                    repository.Delete(selectConfigPrinter);
                    PrinterService.Instance.DeletePrinterDevice(selectConfigPrinter.Instance);
                    this.Init();
                }
            }
        }
    }
}
