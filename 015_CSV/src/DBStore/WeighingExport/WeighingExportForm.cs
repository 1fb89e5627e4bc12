/*
 * Drives a touch-screen settings form for the automatic CSV export of weighing records, with
 * optional email notification and FTP transmission. The constructor picks a ConfigMode, and
 * formLoad uses it to choose which page of the nested page panels appears and which navigation
 * arrows stay visible. Init must be called from outside: it binds the inner page panel to the
 * export record and the FTP grid to the sent-file options record, then replays the three switch
 * handlers so visibility matches the loaded values. The checkbox and radio handlers show, hide or
 * enable dependent fields, and Save fills defaults for the chosen export type before writing both
 * records back through their managers.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using AccessLvl;
using CSV.Resources;

namespace CSV.DBStore.WeighingExport
{
    internal partial class WeighingExportForm : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// Set only by the constructor that takes a mode; the parameterless constructor leaves it
        /// at the enum's default value, so formLoad shows whichever page that value selects.
        /// </summary>
        private readonly Config.ConfigMode pConfigMode;

        /// <summary>
        /// Init form resources
        /// </summary>
        private void initResources()
        {
            // Overwrites the designer texts with localized strings, so any label added in the
            // designer also needs a line here to be translated.
            advUILabel2.Text = Resource.advUILabel2;
            advUILabel3.Text = Resource.advUILabel3;
            chkDeleteAfterExport.Text = Resource.chkDeleteAfterExport;
            pEnableEmail.Text = Resource.pEnableEmail;
            pLblBcc.Text = Resource.pLblBcc;
            pLblCc.Text = Resource.pLblCc;
            pLblSubject.Text = Resource.pLblSubject;
            pLblTo.Text = Resource.pLblTo;
            pRadioHour.Text = Resource.pRadioHour;
            pRadioNrWeighing.Text = Resource.pRadioNrWeighing;
            pRadioTime.Text = Resource.pRadioTime;
            pSwitchEnableExport.Text = Resource.pSwitchEnableExport;
            uiButtonExit.Text = Resource.uiButtonExit;
            uiButtonFtpConfig.Text = Resource.uiButtonFtpConfig;
            uiButtonSave.Text = Resource.uiButtonSave;
            uiLabelCaption.Text = Resource.uiLabelCaption;
            uiLabelDelTxPdfAfterDays.Text = Resource.uiLabelDelTxPdfAfterDays;
            uiLabelEnableFtp.Text = Resource.uiLabelEnableFtp;
            uiLabelExportsNumber.Text = Resource.uiLabelExportsNumber;
            uiLabelFtpHostFolder.Text = Resource.uiLabelFtpHostFolder;
            uiLabelDeleteOldWeighings.Text = Resource.uiLabelDeleteOldWeighings;
        }
        private void formLoad(object sender, EventArgs e)
        {
            uiPagePanel2.SuspendLayout();
            // The outer panel holds the export/email pages (index 0) and the FTP page (index 1);
            // the inner panel holds export (0) and email (1). If the mode matches no case, no page
            // is selected here.
            switch (pConfigMode)
            {
                case Config.ConfigMode.EMAIL:
                    uiLabelCaption.Text = Resource.pEnableEmail;
                    uiPagePanel1.ShowPage(0, 200);
                    uiPagePanel2.ShowPage(1, 200);
                    // Hiding both inner arrows locks the user on the email page, while btnNext2
                    // stays visible so the FTP page is still reachable.
                    pBtnNext.Visible = pBtnPrev.Visible = false;
                    break;
                case Config.ConfigMode.FTP:
                    uiLabelCaption.Text = Resource.uiButtonFtpConfig;
                    uiPagePanel1.ShowPage(1, 200);
                    // Hiding the back arrow keeps FTP mode on the FTP page only.
                    btnPrev2.Visible = false;
                    break;
                case Config.ConfigMode.WEIGH_EXPORT:
                    uiPagePanel1.ShowPage(0, 200);
                    uiPagePanel2.ShowPage(0, 200);
                    // Export mode stops before the email page, but btnNext2 on page 0's grid is
                    // absent, so only the export parameters are reachable.
                    pBtnNext.Visible = false;
                    break;
            }
            //Se la local db è disabilitata disabilito l'opzione di eliminazione
            // vecchi pesi  
            if (DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration != null)
            {
                // When the remote setting is 2, the age-based deletion field is greyed out but
                // keeps its bound value, which Save still writes.
                if (DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote == 2 && DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote != null)
                {
                    uiLabelDeleteOldWeighings.Enabled = false;
                    uiTextDeleteOldWeighings.Enabled = false;
                }
            }

            uiPagePanel2.ResumeLayout();
        }

        /// <summary>
        /// Calls initialize after InitializeComponent because the keyboard, resource texts and
        /// combo source all target controls created there.
        /// </summary>
        public WeighingExportForm() // Needed for designer support
        {
            InitializeComponent();
            initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configMode">Configuration mode</param>
        public WeighingExportForm(Config.ConfigMode configMode)
        {
            InitializeComponent();
            initialize();
            this.pConfigMode = configMode;
        }

        /// <summary>
        /// Initializza il form
        /// </summary>
        private void initialize()
        {
            initKeyboard();
            initResources();
            // The combo offers the configured external folder plus four fixed USB paths; its
            // SelectedItem is bound to the record's Path, which Save fills with the external
            // folder when left empty.
            pComboDevice.DataSource = new string[] { Path.EnvironmentInfo.Instance.ExternFolder, @"\USB HD", @"\USB HD2", @"\USB HD3", @"\USB HD4" };
        }

        /// <summary>
        /// Inizializza la tastiera virtuale
        /// </summary>
        private void initKeyboard()
        {
            // One keyboard instance serves every editable text box; pTxtTime is left out because
            // it is read-only and edited through the time dialog instead.
            AdvUIControls.AdvKeyboard virtualKeyboard = new AdvUIControls.AdvKeyboard(this);

            pTxtWeighing.SetVirtualKeyboard(virtualKeyboard);
            pTxtHour.SetVirtualKeyboard(virtualKeyboard);
            pTxtBcc.SetVirtualKeyboard(virtualKeyboard);
            pTxtCc.SetVirtualKeyboard(virtualKeyboard);
            pTxtMailTo.SetVirtualKeyboard(virtualKeyboard);
            pTxtSubject.SetVirtualKeyboard(virtualKeyboard);
            pTxtText.SetVirtualKeyboard(virtualKeyboard);
            uiTextBoxFtpHostFolder.SetVirtualKeyboard(virtualKeyboard);
            uiTextBoxDelTxPdfAfterDays.SetVirtualKeyboard(virtualKeyboard);
            pTxtExportsNumber.SetVirtualKeyboard(virtualKeyboard);
            uiTextDeleteOldWeighings.SetVirtualKeyboard(virtualKeyboard);

        }

        /// <summary>
        /// Init is not called by the constructors or formLoad, so the caller must invoke it before
        /// the form is used, otherwise the bindings have no data context and Save receives nulls.
        /// </summary>
        public void Init()
        {
            var _weighingExport = Manager.Record;

            try
            {
                // Radio states are restored only when export is enabled; otherwise all stay
                // unchecked, and the export switch handler clears them anyway.
                if (_weighingExport.Enabled)
                {
                    pRadioNrWeighing.Checked = (_weighingExport.ExportType == Manager.FIXED_WEIGHING_NUMBER);
                    pRadioHour.Checked = (_weighingExport.ExportType == Manager.EVERY_X_HOURS);
                    pRadioTime.Checked = (_weighingExport.ExportType == Manager.FIXED_TIME);
                }

                // Setting the data contexts before replaying the switch handlers matters: the
                // handlers read the bound Checked values to decide visibility.
                uiPagePanel2.DataContext = _weighingExport;

                // The FTP switch binds to Enabled of this sent-file record, a different object
                // from the export record whose Enabled drives pSwitchEnableExport.
                uiGridPanelParameters3.DataContext = CSV.DBStore.SentFileOptions.Manager.Record;

                pSwitchEnableExport_CheckedChanged(null, null);
                pSwitchEnableMail_CheckedChanged(null, null);
                pSwitchEnableFtp_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown, leaving the form open with whatever state was
                // set before the failure.
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Exit from configuration page
        /// </summary>
        private void uiButtonExit_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
        private void pTxtTime_Click(object sender, UIMouseEventArgs e)
        {
            // The dialog opens on the current time; only OK copies its value, and cancelling
            // leaves the previous text.
            AdvUIControls.DateTimeComponent.TimeForm form = new AdvUIControls.DateTimeComponent.TimeForm(DateTime.Now);

            if (form.ShowDialog() == DialogResult.OK)
            {
                pTxtTime.Text = form.Time;
            }
        }
        /// <summary>
        /// Save and exit from configuration page
        /// </summary>
        private void uiButtonSave_Click(object sender, UIMouseEventArgs e)
        {
            // The radios are not bound, so the export type is derived here from whichever is
            // checked; if none is, ExportType keeps its loaded value, and if several were, the
            // last check (time) wins.
            WeighingExport _weighingExport = uiPagePanel2.DataContext as WeighingExport;
            if (_weighingExport != null && _weighingExport.Enabled)
            {
                if (pRadioNrWeighing.Checked)
                {
                    _weighingExport.ExportType = Manager.FIXED_WEIGHING_NUMBER;
                    // A missing or non-positive count becomes 1, e.g. a cleared field or 0 is
                    // saved as one weighing; hours are handled the same way below.
                    if (_weighingExport.Weighing == null || _weighingExport.Weighing <= 0)
                        _weighingExport.Weighing = 1;
                }
                if (pRadioHour.Checked)
                {
                    _weighingExport.ExportType = Manager.EVERY_X_HOURS;
                    if (_weighingExport.Hour == null || _weighingExport.Hour <= 0)
                        _weighingExport.Hour = 1;
                }
                if (pRadioTime.Checked)
                {
                    _weighingExport.ExportType = Manager.FIXED_TIME;
                    if (String.IsNullOrEmpty(_weighingExport.Time))
                        _weighingExport.Time = DateTime.Now.ToString("t");
                }

                if (String.IsNullOrEmpty(_weighingExport.Path))
                {
                    _weighingExport.Path = Path.EnvironmentInfo.Instance.ExternFolder;
                }
            }

            // Runs whether or not export is enabled, so a disabled record is still saved with its
            // bound field values.
            Manager.Update(_weighingExport);

            var sentFileOptions = uiGridPanelParameters3.DataContext as SentFileOptions.SentFileOptions;
            SentFileOptions.Manager.Update(sentFileOptions);

            this.Close();
        }
        /// <summary>
        /// Enable automatic export
        /// </summary>
        private void pSwitchEnableExport_CheckedChanged(object sender, EventArgs e)
        {
            // All dependent export controls share the switch state in one chained assignment; the
            // age-based deletion field is not in the chain and stays visible.
            pRadioNrWeighing.Visible = pTxtWeighing.Visible =
            pRadioHour.Visible = pTxtHour.Visible =
            pRadioTime.Visible = pTxtTime.Visible =
            advUILabel3.Visible = pComboDevice.Visible =
            pTxtExportsNumber.Visible = uiLabelExportsNumber.Visible =
            chkDeleteAfterExport.Visible =
            pSwitchEnableExport.Checked;

            // Email and FTP are only switchable while export is on, and turning export off also
            // unchecks them.
            pSwitchEnableMail.Enabled = pSwitchEnableFtp.Enabled = pSwitchEnableExport.Checked;

            if (!pSwitchEnableExport.Checked)
            {
                pRadioNrWeighing.Checked = pRadioHour.Checked = pRadioTime.Checked = chkDeleteAfterExport.Visible = false;
                pSwitchEnableMail.Checked = pSwitchEnableFtp.Checked = false;
            }

            manageRadioButton();
        }

        /// <summary>
        /// Enable email sending
        /// </summary>
        private void pSwitchEnableMail_CheckedChanged(object sender, EventArgs e)
        {
            pLblTo.Visible = pTxtMailTo.Visible =
            pLblCc.Visible = pTxtCc.Visible =
            pLblBcc.Visible = pTxtBcc.Visible =
            pLblSubject.Visible = pTxtSubject.Visible =
            advUILabel2.Visible = pTxtText.Visible =
            pSwitchEnableMail.Checked;

            if (!pSwitchEnableMail.Checked)
            {
                // Clearing the boxes pushes empty strings into the bound mail fields, so turning
                // email off erases the saved addresses on Save.
                pTxtMailTo.Text = pTxtCc.Text = pTxtBcc.Text = pTxtSubject.Text = pTxtText.Text = String.Empty;
            }
        }
        /// <summary>
        /// Enable ftp sending
        /// </summary>
        private void pSwitchEnableFtp_CheckedChanged(object sender, EventArgs e)
        {
            // Only visibility changes here; the FTP values stay bound and are saved even when
            // hidden.
            uiLabelFtpHostFolder.Visible = uiTextBoxFtpHostFolder.Visible =
            uiLabelDelTxPdfAfterDays.Visible = uiTextBoxDelTxPdfAfterDays.Visible =
            uiButtonFtpConfig.Visible =
            pSwitchEnableFtp.Checked;
        }

        /// <summary>
        /// Manage radio button
        /// </summary>
        private void manageRadioButton()
        {
            // Each value box is editable only while its own radio is checked, so unchecking all
            // radios disables all three.
            pTxtWeighing.Enabled = pRadioNrWeighing.Checked;
            pTxtHour.Enabled = pRadioHour.Checked;
            pTxtTime.Enabled = pRadioTime.Checked;

            // Ensures a time-based export always has a start time, e.g. selecting the time radio
            // with an empty box fills in the current short time.
            if (pRadioTime.Checked && String.IsNullOrEmpty(pTxtTime.Text))
            {
                pTxtTime.Text = DateTime.Now.ToString("t");
            }
        }
        private void pRadioNrWeighing_CheckedChanged(object sender, EventArgs e)
        {
            manageRadioButton();
        }

        private void pRadioHour_CheckedChanged(object sender, EventArgs e)
        {
            manageRadioButton();
        }

        private void pRadioTime_CheckedChanged(object sender, EventArgs e)
        {
            manageRadioButton();
        }
        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            // Moves within the inner panel, between the export and email pages.
            uiPagePanel2.ShowNextPage();
        }

        private void pBtnPrev_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel2.ShowPreviousPage();
        }

        private void uiButtonFtpConfig_Click(object sender, UIMouseEventArgs e)
        {
            FtpClient.FTP.ShowConfiguration();
        }

        private void btnNext2_Click(object sender, UIMouseEventArgs e)
        {
            // Moves within the outer panel, from the export/email pages to the FTP page.
            uiPagePanel1.ShowNextPage();
        }

        private void btnPrev2_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel1.ShowPreviousPage();
        }
    }
}
