/*
 * Dialog for editing one Range: the grid panel's controls are bound to the Range passed in, and
 * Save and exit hands it to RangeManager.Instance.Update, closing with OK only when that returns
 * true. Close leaves with DialogResult.Ignore without calling Update.
 */
using System;
using System.Windows.Forms;
using ManagedFramework;
using Renvaren.UIElements;

using ManagedFramework.Localization.Resources;

using MSystem = System;
using DesignPatterns;

namespace ManagedFramework.Device.Range
{
    partial class RangeEditorForm : AdvUIControls.AdvUIForm
    {
        private Range pSourceItem;

        public RangeEditorForm(Range item)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the controls whose text it sets.
            initResources();

            // One virtual keyboard instance serves both weight text boxes.
            AdvUIControls.AdvKeyboard kb = new AdvUIControls.AdvKeyboard(this);
            uiTextBoxLowerWeight.SetVirtualKeyboard(kb);
            uiTextBoxUpperWeight.SetVirtualKeyboard(kb);

            pSourceItem = item;
            // Runs after initResources so the instance suffix is appended to the localized caption
            // instead of being overwritten by it.
            uiLabelCaption.Text += " - " + item.Instance;
            uiGridPanel.DataContext = item;
        }

        /// <summary>
        /// Initialize language strings
        /// </summary>
        private void initResources()
        {
            uiButtonClose.Text = Resource.pBtnCancel;
            uiButtonSaveExit.Text = Resource.uiButtonSaveExit;
            uiLabelCaption.Text = Resource.uiLabelCaptionRangeForm;
            uiLabelLowerWeight.Text = Resource.uiLabelLowerWeight;
            uiLabelOutputNumber.Text = Resource.uiLabelOutputNumber;
            uiLabelUpperWeight.Text = Resource.uiLabelUpperWeight;
            uiLabelScale.Text = Resource.Scale;
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
        {
            // When Update returns false the form stays open with the current values.
            if (RangeManager.Instance.Update(pSourceItem))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

    }
}
