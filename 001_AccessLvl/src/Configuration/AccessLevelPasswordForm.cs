using System;
using System.Windows.Forms;
using AdvUIControls;
using AccessLvl.Localization;
using Log;

namespace AccessLvl.Configuration
{
    public partial class AccessLevelPasswordForm : AdvUIForm
    {
        /// <summary>
        /// Set only by a successful Save click; stays null if the form is cancelled or the panel's
        /// Save throws.
        /// </summary>
        private string _newPassword;

        public void InitKeyboard()
        {
            pPnlAccessLevel.Keyboard = new AdvUIControls.AdvKeyboard(this);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="accesslevel">AccessLevel configuration class instance</param>
        /// <param name="level">Integer representing level of password we want to interact width</param>
        public AccessLevelPasswordForm(AccessLevel accesslevel, int level)
        {
            //init form designer controls
            InitializeComponent();

            //init resources
            this.initResources();
            
            //init on screen keyboard
            InitKeyboard();
            
                        
            //initialize panel for required level
            this.pPnlAccessLevel.Level = level;
            this.pPnlAccessLevel.AccessLevel = accesslevel;
        }

        /// <summary>
        /// Meaningful only when DialogResult is OK; callers should check that first.
        /// </summary>
        public string NewPassword
        {
            get { return this._newPassword; }
        }

        /// <summary>
        /// Function initialize localized text in the resources
        /// </summary>
        private void initResources()
        {
            //cancel button
            this.pBtnCancel.Text = Resource.uiButtonClose;
            this.pBtnCancel.SmartImage = Resource.Close;

            //save button
            this.pBtnSave.Text = Resource.pBtnSave;
            this.pBtnSave.SmartImage = Resource.Save;

        }

        /// <summary>
        /// Cancel button clicked, form should close but should set DialogResult to Cancel (new password is not saved)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void uiButton1_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Cancel never assigns NewPassword, so an OK result is the only sign that a new value
            // exists.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Save button clicked, form should close but sets DialogResult as OK (new password was saved)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // NewPassword is assigned before DialogResult becomes OK, so a caller that sees OK
                // always gets the panel's returned value.
                this._newPassword = this.pPnlAccessLevel.Save();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure this click does not set DialogResult to OK and the form stays open,
                // so the user can retry.
                LogFile.ShowError(ex);
            }
        }   
    }
}
