/*
 * Edits one access-level settings record. Init takes the first record from the repository,
 * creating a default one if the repository is empty. It makes that record the grid's DataContext,
 * so the designer's StartLevel binding and the switch bindings added in Init follow it, and it
 * copies the three passwords into their text boxes. Save writes the text box passwords back into
 * that same record and updates the repository. Tapping a password box opens a dialog whose result
 * replaces that box's text.
 */
using System;
using System.Collections.Generic;
using Renvaren.UIElements;
using AccessLvl;

namespace AccessLvl.Configuration
{
    public partial class AccessLevelPanel : UIUserPanel
    {
        /// <summary>
        /// Only the start-level box gets the virtual keyboard; the password boxes are edited
        /// through the dialog in their MouseUp handlers.
        /// </summary>
        public AdvUIControls.AdvKeyboard Keyboard
        {
            set
            {
                pTxtAccessLevel.SetVirtualKeyboard(value);
            }
        }

        public AccessLevelPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the localized texts replace the designer's
            // placeholder texts.
            initResources();
        }

        private void initResources()
        {
            pLblAccessLevel.Text = AccessLvl.Localization.Resource.pLblAccessLevel;
            pLblEnable.Text = AccessLvl.Localization.Resource.pLblEnable;
            pLblPwd2.Text = AccessLvl.Localization.Resource.pLblPwd2;
            pLblPwd3.Text = AccessLvl.Localization.Resource.pLblPwd3;
            pLblPwd4.Text = AccessLvl.Localization.Resource.pLblPwd4;
            
            pTxtPwd2.DefaultText = AccessLvl.Localization.Resource.pTxtPwd2;
            pTxtPwd3.DefaultText = AccessLvl.Localization.Resource.pTxtPwd3;
            pTxtPwd4.DefaultText = AccessLvl.Localization.Resource.pTxtPwd4;

            pLblTitle.Text = AccessLvl.Localization.Resource.uiLabelCaption;
            pLblPermitEmptyPassword.Text = AccessLvl.Localization.Resource.pLblPermitEmptyPassword;
        }

        public void Init()
        {
            // Without a repository, Init returns and DataContext stays null, which makes Save
            // return without writing.
            var repository = DesignPatterns.Singleton<Database>.Instance.Repository;
            if( repository==null)
                return;

            if (repository.Count() == 0)
                repository.CreateDefaultInstance();

            //Load data
            var items = repository.ToList();
            if( items!=null && items.Count>0)
            {
                uiGridPanel1.DataContext = items[0];

                // Both switches push each change straight into the record's Enabled and
                // PermitEmptyPassword.
                pSwitchEnabled.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "Enabled", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
                pSwitchPermitEmptyPassword.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "PermitEmptyPassword", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
               
                //Nastaveni hesel
                pTxtPwd2.Text = items[0].Password2 ?? string.Empty;
                // Passwords are copied rather than bound, with null shown as empty, so edits reach
                // the record only when Save runs.
                pTxtPwd3.Text = items[0].Password3 ?? string.Empty;
                pTxtPwd4.Text = items[0].Password4 ?? string.Empty;              
            }

            // Applies the switch state once after the bindings have loaded it;
            // pCheckEnabled_CheckedChanged keeps the boxes in step afterward.
            pTxtPwd2.Enabled = pSwitchEnabled.Checked;
            pTxtPwd3.Enabled = pSwitchEnabled.Checked;
            pTxtPwd4.Enabled = pSwitchEnabled.Checked;
        }

        public bool CheckBeforeSave()
        {
            if (!pSwitchEnabled.Checked)
                return true;

            // When enabled, only the level-4 password must be non-empty; empty level-2 or level-3
            // passwords still pass this check.
            return !string.IsNullOrEmpty(pTxtPwd4.Text) ? true:false;
        }

        public void Save()
        {
            AccessLevel data = uiGridPanel1.DataContext as AccessLevel;
            if (data == null)
                return;

            // A null Enabled converts to false, so it is handled like a disabled record and all
            // passwords are wiped.
            if (!Convert.ToBoolean(data.Enabled))
            {
                data.Password2 = string.Empty;
                data.Password3 = string.Empty;
                data.Password4 = string.Empty;
                data.StartLevel = (int)AccessLevelEnum.BASE;
                data.PermitEmptyPassword = false;
            }
            else
            {
                data.Password2 = pTxtPwd2.Text;
                data.Password3 = pTxtPwd3.Text;
                data.Password4 = pTxtPwd4.Text;
                data.PermitEmptyPassword = pSwitchPermitEmptyPassword.Checked;


                // The start-level check runs only when PermitEmptyPassword is false and a start
                // level is set.
                if (!data.StartLevel.HasValue)
                    data.StartLevel = (int)AccessLevelEnum.BASE;
                else if (data.PermitEmptyPassword == false && data.PermitEmptyPassword.HasValue)
                {
                    bool emptyPassword = false;
                    // Maps the start level to its password box: ADVANCED to level 2, SETUP to
                    // level 3 and READONLY to level 4; any other level, such as BASE, passes.
                    // Example: with start level SETUP and an empty level-3 box, the message is
                    // shown and Update is skipped.
                    switch (data.StartLevel.GetValueOrDefault())
                    {
                        case (int)AccessLevelEnum.ADVANCED: emptyPassword = string.IsNullOrEmpty(pTxtPwd2.Text); break;
                        case (int)AccessLevelEnum.SETUP: emptyPassword = string.IsNullOrEmpty(pTxtPwd3.Text); break;
                        case (int)AccessLevelEnum.READONLY: emptyPassword = string.IsNullOrEmpty(pTxtPwd4.Text); break;
                    }

                    if (emptyPassword)
                    {
                        // The record's passwords and flag were already overwritten above, so the
                        // in-memory record keeps those values even though the repository is not
                        // updated.
                        AdvUIControls.Messagebox.OkMessage.Show(AccessLvl.Localization.Resource.errorStartLevel);
                        return;
                    }
                }
            }            

            DesignPatterns.Singleton<Database>.Instance.Repository.Update(data);
        }

        private void pCheckEnabled_CheckedChanged(object sender, EventArgs e)
        {
            pTxtPwd2.Enabled = pSwitchEnabled.Checked;
            pTxtPwd3.Enabled = pSwitchEnabled.Checked;
            pTxtPwd4.Enabled = pSwitchEnabled.Checked;
        }

        private void pTxtPwd2_MouseUp(object sender, UIMouseEventArgs e)
        {
            // The dialog gets the bound record and the level number; cancelling leaves the box
            // unchanged, and the new text is stored only by Save.
            AccessLevelPasswordForm keyPasswordForm = new AccessLevelPasswordForm(uiGridPanel1.DataContext as AccessLevel, 2);
            if (keyPasswordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                pTxtPwd2.Text = keyPasswordForm.NewPassword;
        }

        private void pTxtPwd3_MouseUp(object sender, UIMouseEventArgs e)
        {
            AccessLevelPasswordForm keyPasswordForm = new AccessLevelPasswordForm(uiGridPanel1.DataContext as AccessLevel, 3);
            if (keyPasswordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                pTxtPwd3.Text = keyPasswordForm.NewPassword;
        }

        private void pTxtPwd4_MouseUp(object sender, UIMouseEventArgs e)
        {
            AccessLevelPasswordForm keyPasswordForm = new AccessLevelPasswordForm(uiGridPanel1.DataContext as AccessLevel, 4);
            if (keyPasswordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                pTxtPwd4.Text = keyPasswordForm.NewPassword;
        }
    }
}
