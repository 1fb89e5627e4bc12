/*
 * Modal editor for a single Setpoint. Its grid panel's DataContext is the item, so the designer
 * bindings show OutputNumber and ScaleAlias and edit Threshold directly on it. Save asks
 * SetpointManager to update the item and closes with OK only on success. Close returns Ignore.
 */
namespace ManagedFramework.Device.Setpoint
{
    using AccessLvl;
    using AdvUIControls;
    using ManagedFramework.Localization.Resources;
    using Renvaren.UIElements;

    internal partial class SetpointEditorForm : AdvUIForm
    {
        private Setpoint pSourceItem;

        public SetpointEditorForm(Setpoint item)
        {
            InitializeComponent();
            // initResources replaces the caption text, so it must run before the instance suffix
            // is appended below or the suffix is lost.
            initResources();

            AdvKeyboard lAdvKeyboard = new AdvKeyboard(this);
            this.uiTextBoxWeightValue.SetVirtualKeyboard(lAdvKeyboard);

            this.pSourceItem = item;

            // item must not be null, because Instance is read from it here.
            this.uiLabelCaption.Text += " - " + item.Instance;
            this.uiGridPanel.DataContext = item;
        }

        private void initResources()
        {
            this.uiButtonClose.Text = Resource.pBtnCancel;
            this.uiButtonSaveExit.Text = Resource.uiButtonSaveExit;
            this.uiLabelCaption.Text = Resource.uiLabelCaptionSetpointForm;
            this.uiLabelOutputNumber.Text = Resource.uiLabelOutputNumber;
            this.uiLabelWeightValue.Text = Resource.uiLabelWeightValue;
            this.uiLabelScale.Text = Resource.Scale;
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Close();
        }

        private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
        {
            // On a failed update the form stays open with the edits still in place.
            if (!SetpointManager.Instance.Update(this.pSourceItem))
            {
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
