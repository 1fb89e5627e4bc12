using System;
using System.Windows.Forms;
using AdvUIControls;
using AccessLvl.Localization;
using Log;

namespace AccessLvl.Configuration
{
    public partial class AccessLevelForm : AdvUIForm
    {
        /// <summary>
        /// The constructor calls this before the panel's Init, so the panel already has its
        /// keyboard when it sets itself up.
        /// </summary>
        public void InitKeyboard()
        {
            pPnlAccessLevel.Keyboard = new AdvUIControls.AdvKeyboard(this);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public AccessLevelForm()
        {
            //init form designer controls
            InitializeComponent();

            
            //init on screen keyboard
            InitKeyboard();

            //init panel resources
            this.initResources();

            //init panel functions
            this.pPnlAccessLevel.Init();
        }

        /// <summary>
        /// Function initialize localized text in the resources
        /// </summary>
        private void initResources()
        {
            //cancel button
            this.pBtnCancel.Text = Resource.uiButtonClose;
            // Localized text and images overwrite the designer defaults set in
            // InitializeComponent.
            this.pBtnCancel.SmartImage = Resource.Close;

            //save button
            this.pBtnSave.Text = Resource.pBtnSave;
            this.pBtnSave.SmartImage = Resource.Save;

        }

        /// <summary>
        /// Handler for close button clicked, form should close
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            //close form -> without saving
            this.Close();
        }

        /// <summary>
        /// Handler for save button clicked, passwords should be saved
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Any exception from the check or the save is logged and the form stays open.
            try
            {
                // The form saves and closes only when the panel's check passes; otherwise it stays
                // open and shows the Level4Mandatory message.
                if (this.pPnlAccessLevel.CheckBeforeSave())
                {
                    //enable used method for save password to database
                    this.pPnlAccessLevel.Save();
                    
                    //close form
                    this.Close();
                }
                else
                {
                    LogFile.ShowMessage(Resource.Level4Mandatory);
                }
            }
            catch (Exception ex)
            {
                //basic error handling
                LogFile.ReportError(ex);
            }
        }
    }
}
