using System;
using System.Windows.Forms;
using JalroLor.Log.Configuration.Localization;
using Renvaren.UIElements;

namespace Log
{
    /// <summary>
    /// Zobrayzuje nastavení hlášeni SFA,WFA procesu
    /// </summary>
    internal partial class LogCfgForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogCfgForm" /> class.
        /// </summary>
        public LogCfgForm()
        {
            InitializeComponent();

            initResources();
            // NastavenÝ poloÛky je defaultni hodnota 0
            pComboFileLVL.StringData = new[]
                                           {
                                               DebugLVL.ERROR.ToString(), DebugLVL.TRACE.ToString(),
                                               DebugLVL.DEBUG.ToString(), DebugLVL.INFO.ToString(),
                                               DebugLVL.WARNING.ToString(), DebugLVL.FATAL.ToString()
                                           };
            // Runs after initResources, which had put the translated caption into this combo; this
            // replaces it with ERROR as the shown text.
            pComboFileLVL.Text = DebugLVL.ERROR.ToString();

            // The screen level offers only ERROR, WARNING and FATAL, fewer than the file level.
            pComboDisplayLVL.StringData = new[]
                                              {
                                                  DebugLVL.ERROR.ToString(), DebugLVL.WARNING.ToString(),
                                                  DebugLVL.FATAL.ToString()
                                              };

            var drives = Path.StorageDevice.GetDeviceList();
            // With no devices found, the path combo gets no list.
            if (drives.Count > 0)
                pComboPath.DataSource = drives.ToArray();
            // Each combo's SelectedItem is bound to the matching param_ attribute and is written
            // back on change. Load returns a new LogCfg, so edits here never reach CurrentCfg
            // directly.
            uiGridPanel1.DataContext = LogCfgManager.Instance.Load();
        }

        /// <summary>
        /// Inits the resources.
        /// </summary>
        private void initResources()
        {
            // init translate
            pBtnCancel.Text = Resource.pBtnCancel;
            pBtnSave.Text = Resource.pBtnSave;
            pComboFileLVL.Text = Resource.pComboFileLVL;
            pLblDisplayLVL.Text = Resource.pLblDisplayLVL;
            pLblFileLvl.Text = Resource.pLblFileLvl;
            pLbLPath.Text = Resource.pLbLPath;
            pLblTitle.Text = Resource.pLblTitleLogForm;
        }

        /// <summary>
        /// Handles the Click event of the uiButton1 control.
        /// Zrusit a zavrit
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Renvaren.UIElements.UIMouseEventArgs" /> instance containing the event data.</param>
        private void uiButton1_Click(object sender, UIMouseEventArgs e)
        {
            // Closes without saving; the edited LogCfg is dropped.
            Close();
        }

        /// <summary>
        /// Handles the Click event of the pBtnSave control.
        /// Uloz a zavri zobrazeni formulare
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Renvaren.UIElements.UIMouseEventArgs" /> instance containing the event data.</param>
        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                LogCfgManager.Instance.Save(uiGridPanel1.DataContext as LogCfg);

                // Reached only if Save did not throw; on failure the error is reported and the
                // form stays open.
                Close();
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }
    }
}
