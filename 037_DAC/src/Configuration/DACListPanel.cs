/*
 * Lists the configured analog outputs and opens an editor for one of them. Init loads every
 * ConfigDAC row from the repository and keeps only the rows whose slot holds a valid card. The
 * button on the selected row stops that slot's output, shows DACForm modally, and then starts the
 * slot again so that any changed settings take effect.
 */
using System.Collections.Generic;
using Renvaren.UIElements;
using AdvUIControls;
using DAC.DBStore.DAC_DB;

namespace DAC.Configuration
{
    public partial class DACListPanel : UIUserPanel
    {
        ConfigDACRepository repository = new ConfigDACRepository();

        public DACListPanel() : base()
        {
            InitializeComponent();

            lblTitle.Text = DAC.Localization.Resource.lblTitleDACList;

            // Eventos del control
            pSelectedTemplate.pBtn.Click += new UIMouseEventHandler(pBtn_Click);
        }

        /// <summary>
        /// Evento del botón de cada línea del listview. Presenta la ventana de configuración del componente seleccionado.
        /// </summary>
        private void pBtn_Click(object sender, UIMouseEventArgs e)
        {
            if (pLstComponent.SelectedIndex < 0) return;

            // If the selected item is not a ConfigDAC, the cast yields null and nothing happens.
            ConfigDAC config = (pLstComponent.SelectedItem as ConfigDAC);
            if (config != null)
            {
                // The output is stopped while the form is open, and it is started again only after
                // the dialog closes.
                Manager.Instance.Stop(config.Slot);
                DACForm form = new DACForm();
                form.Init(config.Slot);
                form.ShowDialog();
                Manager.Instance.Start(config.Slot);
            }

        }

        internal void Init()
        {
            List<ConfigDAC> list = repository.ToList();

            if (list != null && list.Count > 0)
            {
                List<ConfigDAC> newList = new List<ConfigDAC>();
                foreach (var item in list)
                {
                    if (DriverDAC.Manager.ValidCard((DriverDAC.Manager.SlotID)item.Slot))
                    {
                        newList.Add(item);
                    }
                }
                pLstComponent.DataSource = newList;
            }
            else
            {
                // A null or empty repository list clears the list view instead of binding an empty
                // list.
                pLstComponent.DataSource = null;
            }
        }
    }
}
