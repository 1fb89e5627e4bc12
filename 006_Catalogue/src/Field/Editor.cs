/*
 * Lets the user edit one Field in a dialog. The item is set as the value grid's DataContext, so
 * the designer bindings for Code (read-only), Text, Value, Delete and PrintTextAlways read and
 * write it directly. The constructor opens an edit on the item with BeginEdit. Close ends it with
 * CancelEdit, while save ends it with EndEdit and then stores the item through FieldDbManager. The
 * print mode has no binding. PrintField copies it from the item's Print string into the radio
 * buttons at construction and back again just before saving.
 */
using AccessLvl;
using Renvaren.Drawing;
using Renvaren.UIElements;
using System;
using System.Windows.Forms;

namespace Catalogue.Field
{
    internal partial class Editor : AdvUIControls.AdvUIForm
    {
        private Field pItem = null;

        public Field Item
        {
            get { return this.pItem; }

            private set
            {
                this.pItem = value;
                // The bindings update on property change, so every keystroke lands in the item at
                // once. That is why the edit is opened with BeginEdit and closed with CancelEdit
                // or EndEdit.
                this.uiUniformGridValues.DataContext = this.pItem;
            }
        }

        public Editor(Field item, bool modeDoubleWeighing)
        {
            this.InitializeComponent();

            this.uiUniformGridEnabled.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
            this.uiUniformGridEnabled.ForeColor = AdvUIControls.Drawing.ColorSet.ThemeTextColor;

            // The two weighing options are visible only in double-weighing mode. Being hidden does
            // not stop the PrintField setter from checking one of them.
            this.uiRadioButtonPrintFirstWeighing.Visible = this.uiRadioButtonPrintSecondWeighing.Visible = modeDoubleWeighing;

            this.Item = item;
            // This must follow the Item assignment. A null item throws here.
            this.Item.BeginEdit();

            // If Print matches none of the known strings, the radio group keeps its designer
            // default, Never.
            this.PrintField = this.Item.Print;

            this.initResources();
            this.initMaxLenght();
            this.initKeyboard();
        }

        private void initKeyboard()
        {
            // One keyboard instance is shared by the two editable text boxes. The read-only Code
            // box gets none.
            AdvUIControls.AdvKeyboard keyboardMaterial = new AdvUIControls.AdvKeyboard(this);
            this.uiTextBoxText.SetVirtualKeyboard(keyboardMaterial);
            this.uiTextBoxValue.SetVirtualKeyboard(keyboardMaterial);
        }

        private void initMaxLenght()
        {
            this.uiTextBoxValue.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
            this.uiTextBoxText.MaxLength = FieldDbManager.FieldDbMgr.Text_Max_Length;
        }

        private void initResources()
        {
            this.uiLabelCaption.Text   = Catalogue.Localization.Resource.txt_FieldTable;
            this.uiLabelPrintTextAlways.Text = Catalogue.Localization.Resource.txt_PrintTextAlways;
            this.uiButtonClose.Text    = Catalogue.Localization.Resource.uiButtonClose;
            this.uiButtonSaveExit.Text = Catalogue.Localization.Resource.uiButtonSaveExit;
            this.uiLabelCode.Text      = Catalogue.Localization.Resource.uiLabelCode;
            this.uiLabelDelete.Text    = Catalogue.Localization.Resource.uiLabelDelete;
            this.uiLabelPrint.Text     = Catalogue.Localization.Resource.uiLabelPrint;
            this.uiLabelText.Text      = Catalogue.Localization.Resource.uiLabelText;
            this.uiLabelValue.Text     = Catalogue.Localization.Resource.uiLabelValue;

            this.uiRadioButtonPrintAlways.Text         = Catalogue.Localization.Resource.uiRadioButtonPrintAlways;
            this.uiRadioButtonPrintFirstWeighing.Text  = Catalogue.Localization.Resource.uiRadioButtonPrintFirstWeighing;
            this.uiRadioButtonPrintNever.Text          = Catalogue.Localization.Resource.uiRadioButtonPrintNever;
            this.uiRadioButtonPrintSecondWeighing.Text = Catalogue.Localization.Resource.uiRadioButtonPrintSecondWeighing;
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            // Reverts everything the bindings wrote since BeginEdit. A result of Ignore means
            // nothing was stored.
            Item.CancelEdit();
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Print is copied back before EndEdit so the committed item includes it. If any
                // step throws, the error is logged and the result becomes Ignore. The dialog
                // closes in both cases.
                Item.Print = this.PrintField;
                Item.EndEdit();
                FieldDbManager.FieldDbMgr.Update(Item);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                this.DialogResult = DialogResult.Ignore;
            }
            this.Close();
        }

        private string PrintField
        {
            get
            {
                // The checks run in a fixed order. If no button is checked, for example when the
                // group is in no valid state, the getter falls through and returns
                // "SecondWeighing".
                if (this.uiRadioButtonPrintAlways.Checked)
                    return "Always";
                
                if (this.uiRadioButtonPrintNever.Checked)
                    return "Never";
                
                if (this.uiRadioButtonPrintFirstWeighing.Checked)
                    return "FirstWeighing";
                
                return "SecondWeighing";
            }
            set
            {
                // The strings must match the getter's return values exactly. Any other value
                // leaves the current selection unchanged.
                switch (value)
                {
                    case "Always":
                        this.uiRadioButtonPrintAlways.Checked = true;
                        break;

                    case "Never":
                        this.uiRadioButtonPrintNever.Checked = true;
                        break;

                    case "FirstWeighing":
                        this.uiRadioButtonPrintFirstWeighing.Checked = true;
                        break;

                    case "SecondWeighing":
                        this.uiRadioButtonPrintSecondWeighing.Checked = true;
                        break;

                    default:
                        break;
                }
            }

        }
    }
}
