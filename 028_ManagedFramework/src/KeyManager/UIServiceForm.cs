using System;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using ManagedFramework.Localization.Resources;
using Renvaren.UIElements;

namespace ManagedFramework.KeyManager
{
    public partial class UIServiceForm : Form
    {
        /// <summary>
        /// Taken once in the constructor and reused each time the list is rebuilt.
        /// </summary>
        private ReadOnlyCollection<ServiceInfo> pServiceList;

        /// <summary>
        /// Lists every service as a switch that is on when its stored key checks out. Switching one
        /// on opens the key dialog, and an active service cannot be switched off here.
        /// </summary>
        public UIServiceForm()
        {
            InitializeComponent();

            // Init UI form
            initResources();

            // Get service info list
            pServiceList = KeyManager.Instance.ServiceList;

            // Init services list
            initList();
        }

        /// <summary>
        /// Init UI objects
        /// </summary>
        private void initResources()
        {
            // Captions
            uiButtonBack.Text = Resource.pBtnCancel.ToUpper();
            uiLabelCaption.Text = Resource.uiLabelCaptionServiceForm;
        }

        /// <summary>
        /// Init services list
        /// </summary>
        private void initList()
        {
            // Clear list
            optionSection.Items.Clear();

            //Create list
            OptionSwitchButton control;
            foreach (ServiceInfo info in pServiceList)
            {
                control = new OptionSwitchButton();
                control.Text = info.Caption;
                control.Name = info.Name;
                // The service code rides in Tag so the change handler can pass it to the key
                // dialog.
                control.Tag = info.Code;
                // The state comes from the stored key at build time, not from the switch the user
                // touched.
                control.Checked = KeyManager.CheckStoredKey(info.Code);

                // Add item to list
                // If check box is cheked (service is not block)
                optionSection.Items.Add(control);
            }
        }

        /// <summary>
        /// Event button back click
        /// </summary>
        private void uiButtonBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Event option view selected
        /// </summary>
        private void uiOptionView_ItemChanging(object sender, UIOptionItemChangingEventArgs e)
        {
            // Check type of item in option list
            if (!(e.Item is OptionSwitchButton))
                return;

            // Get selected option from list
            OptionSwitchButton option = e.Item as OptionSwitchButton;

            // Check if is service activated
            if (option.Checked)
            {
                // Cancel event
                e.Cancel = true;

                // Cancelling keeps an active service switched on, so activation cannot be undone
                // from this list.
                return;
            }

            // Tag holds the byte code set in initList. Convert.ToByte throws if Tag holds
            // something out of byte range.
            UIKeyForm form = new UIKeyForm(e.Item.Text, Convert.ToByte(e.Item.Tag));
            // On Cancel, the change is refused and the switch stays off.
            if (form.ShowDialog() == DialogResult.Cancel)
            {
                // Cancel event
                e.Cancel = true;

                // On OK, the list is rebuilt so every switch reflects the stored keys again.
                return;
            }

            // Init services list
            initList();
        }
    }
}
