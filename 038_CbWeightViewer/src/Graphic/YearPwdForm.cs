/*
 * Login dialog with two tabs, one for a yearly password and one for a one-time password. init
 * builds the controls, gives all four entry boxes one shared virtual keyboard, fills the read-only
 * labels with the access counter, the current year and the serial number, and sets the login
 * result to Denied. Confirm checks the credentials of the selected tab through Cryptography. On
 * success it stores the user and the login type and closes with OK; Cancel closes with Cancel.
 * Callers read User and LoginType after the dialog closes.
 */
using System;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using Log;
using CbWeightViewer.Graphic;
using LanguageResources = CbWeightViewer.LanguageResources;
using Renvaren.UIElements;
namespace CbWeightViewer.Graphic
{
    partial class YearPwdForm : Form
    {
        /// <summary>
        /// One keyboard instance is shared by the four text boxes, so it docks at the bottom of
        /// this form whichever box has focus.
        /// </summary>
        public void InitKeyboard()
        {
            //vkbdYear
            var vkbdYear = new AdvKeyboard(this);
            vkbdYear.PanelPlacement = AdvKeyboard.PanelPlacementType.Bottom;

            pTxtUser.SetVirtualKeyboard(vkbdYear);

            pTxtPwd.SetVirtualKeyboard(vkbdYear);

            pTxtUserOT.SetVirtualKeyboard(vkbdYear);

            pTxtPwdOT.SetVirtualKeyboard(vkbdYear);
        }

        /// <summary>
        ///     Set the mode
        /// </summary>
        public GraphicCommand.ModeForm Mode
        {
            // Toolbar item 0 is the yearly tab and item 1 the one-time tab. OneShot hides the
            // yearly tab, Yearly hides the one-time tab, and All keeps both. The constructors
            // never set this, so set it after construction to hide a tab.
            set
            {
                pMode = value;
                uiTabPanel.Toolbar.Items[0].Visible = pMode != GraphicCommand.ModeForm.OneShot;
                uiTabPanel.Toolbar.Items[1].Visible = pMode != GraphicCommand.ModeForm.Yearly;
            }
            get { return pMode; }
        }

        #region :: Atributes ::

        private string pUser = string.Empty;
        /// <summary>
        ///     Returns the user that logged
        /// </summary>
        public string User
        {
            get { return pUser; }
        }

        /// <summary>
        /// Both tabs stay visible until Mode is set.
        /// </summary>
        private GraphicCommand.ModeForm pMode = GraphicCommand.ModeForm.All;
        private GraphicCommand.Login pLoginType;

        /// <summary>
        ///     Returns the login status type sent by the user
        /// </summary>     
        public GraphicCommand.Login LoginType
        {
            get { return pLoginType; }
        }

        /// <summary>
        /// Chooses which counter is shown in pLblAccessCountValue, and is passed on to the one-time
        /// password check.
        /// </summary>
        readonly bool pUseSwSealCounter;
        #endregion

        #region :: Constructor ::
        public YearPwdForm()
        {
            pUseSwSealCounter = false;
            init();
        }

        public YearPwdForm(bool UseSwSealCounter)
        {
            pUseSwSealCounter = UseSwSealCounter;
            init();
        }


        /// <summary>
        /// InitializeComponent must run first, because every step below uses the controls it
        /// creates.
        /// </summary>
        private void init()
        {
            InitializeComponent();
            InitKeyboard();
            // With true the label shows MetroVersionManager.SealCounter; with false it shows
            // Cryptography.AccessCount.
            pLblAccessCountValue.Text = Convert.ToString(pUseSwSealCounter ? MetroVersionManager.SealCounter : Cryptography.AccessCount);
            pLblYearValue.Text = Convert.ToString(DateTime.Today.Year);

            // Get serial number
            pLblSerialNumberValue.Text = MetroVersionManager.SerialNumber;

            // Inits pLoginType
            pLoginType = GraphicCommand.Login.Denied;

            // Shows or hide the tabs
            switch (pMode)
            {
                case GraphicCommand.ModeForm.All:
                    break;

                case GraphicCommand.ModeForm.OneShot:
                    uiTabPanel.Toolbar.Items[0].Visible = false;
                    break;

                case GraphicCommand.ModeForm.Yearly:
                    uiTabPanel.Toolbar.Items[1].Visible = false;
                    break;
            }
        }
        #endregion

        #region :: Buttons ::
        /// <summary>
        /// Sets Denied again here, so a cancelled dialog never reports a login.
        /// </summary>
        private void pBtnCancel_Click(object sender, UIMouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            pLoginType = GraphicCommand.Login.Denied;
            Close();
        }

        private void pBtnConfirm_Click(object sender, UIMouseEventArgs e)
        {
            // SelectedIndex 0 means the yearly tab is selected. Any other index goes to the
            // one-time check.
            try
            {
                // Check if the password and login is valid
                if (uiTabPanel.SelectedIndex == 0)
                {
                    if (Cryptography.CheckPassword(pTxtUser.Text, pTxtPwd.Text))
                    {
                        DialogResult = DialogResult.OK;
                        pUser = pTxtUser.Text;
                        pLoginType = GraphicCommand.Login.Yearly;
                        Close();
                    }
                    else
                    {
                        // On a wrong password the dialog stays open and the fields keep their
                        // text, so the user can try again. LoginType stays Denied.
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(LanguageResources.Resource.str_PwdWrong);

                    }
                }
                else if (Cryptography.CheckOneTimePassword(pTxtUserOT.Text, pTxtPwdOT.Text, pUseSwSealCounter))
                {
                    DialogResult = DialogResult.OK;
                    pUser = pTxtUserOT.Text;
                    pLoginType = GraphicCommand.Login.OneShot;
                    Close();
                }
                else
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(LanguageResources.Resource.str_PwdWrong);
                }
            }
            catch (Exception ex)
            {
                // If a check throws, the error is logged and the dialog stays open with no change
                // to User or LoginType.
                LogFile.ShowError(ex);
            }
        }
        #endregion
    }
}
