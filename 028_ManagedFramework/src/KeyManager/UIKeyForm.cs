using System;
using System.Windows.Forms;
using ManagedFramework.Localization.Resources;
using ManagedFramework.Utility;

namespace ManagedFramework.KeyManager
{
    public partial class UIKeyForm : Form
    {
        /// <summary>
        /// Cursor virtual keyboard
        /// </summary>
        private AdvUIControls.AdvKeyboard pKeyboard;

        /// <summary>
        /// Code of service
        /// </summary>
        private byte pCode;

        /// <summary>
        /// Initialize keyboard
        /// </summary>
        private void InitKeyboard()
        {
            // The keyboard is owned by this form and bound to the key text box only.
            pKeyboard = new AdvUIControls.AdvKeyboard(this);
            uiTextKey.SetVirtualKeyboard(pKeyboard);
            // Hiding the keyboard runs the key check, so a key can be accepted or rejected without
            // pressing Confirm. The result is left in DialogResult.
            pKeyboard.VisibilityChanged += keyboard_VisibilityChanged;
        }

        /// <summary>
        /// Event virtual keyboard visibility change
        /// </summary>
        private void keyboard_VisibilityChanged(object sender, EventArgs e)
        {
            // Keyboard is not visible
            if (!pKeyboard.Visible)
            {
                // Check key
                CheckKey();

                return;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UIKeyForm(string module, byte code)
        {
            // The controls must exist before captions and code labels are set below.
            InitializeComponent();

            // Init UI form
            initResources();

            // Save service code
            pCode = code;

            // Set module caption
            uiLabelModuleValue.Text = module;

            // Get service code
            string strCode = KeyManager.GetPublicCode(code);

            // Set code caption
            pLblValue1.Text = strCode.Substring(0, 4);
            // The public code is shown in four blocks (0-3, 4-7, 8-11, and the rest from 12: the
            // service code, time and random parts).
            pLblValue2.Text = strCode.Substring(4, 4);
            pLblValue3.Text = strCode.Substring(8, 4);
            pLblValue4.Text = strCode.Substring(12);

            // Init keyboard
            InitKeyboard();
        }

        /// <summary>
        /// Init UI objects
        /// </summary>
        private void initResources()
        {
            // Captions
            pBtnCancel.Text = Resource.txt_Cancel;
            // Localized captions replace the designer texts, so they must run after
            // InitializeComponent.
            pBtnConfirm.Text = Resource.pBtnConfirm;
            uiLabelCaption.Text = Resource.uiLabelCaptionUIKeyForm;
            uiLabelCode.Text = Resource.uiLabelCode;
            uiLabelKey.Text = Resource.uiLabelKey;
            uiLabelModule.Text = Resource.uiLabelModule;
        }

        /// <summary>
        /// Event cancel button click
        /// </summary>
        private void pBtnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Return cancel
            DialogResult = DialogResult.Cancel;

            // Close form
            Close();
        }

        /// <summary>
        /// Event confirm button click
        /// </summary>
        private void pBtnConfirm_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Check key
            CheckKey();

            // Close form
            Close();
        }

        /// <summary>
        /// Check key
        /// </summary>
        private void CheckKey()
        {
            // Key is not valid
            if (!KeyManager.CheckKey(pCode, uiTextKey.Text))
            {
                // Indicate message
                AdvUIControls.Messagebox.OkMessage.Show(Localizator.GetLocalizableText("ManagedFramework.msg_KeyNoValid"));

                // Clear text
                uiTextKey.Text = string.Empty;

                // Return cancel
                DialogResult = DialogResult.Cancel;

                // An invalid key is neither stored nor announced as activated. The field is
                // cleared so a retry starts empty, and Cancel tells the caller the service stays
                // inactive.
                return;
            }

            // Store key
            KeyManager.StoreKey(pCode, uiTextKey.Text);

            // Indicate message
            AdvUIControls.Messagebox.OkMessage.Show(Localizator.GetLocalizableText("ManagedFramework.msg_KeyValid"));

            // Event service activated
            KeyManager.Instance.OnServiceActivated(pCode);

            // Return ok
            DialogResult = DialogResult.OK;
        }
    }
}
