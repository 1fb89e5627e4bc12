/*
 * A BaseForm that hosts one UIInputBox panel, aligned top center with a Thickness(0, 30) margin.
 * Its Value, Label and Type properties forward to the panel, so callers set the prompt and read
 * the entry through the form.
 */
using AdvUIControls.Base;
using System;
using System.Windows.Forms;

namespace AdvUIControls.Messagebox
{
    public class UIInputBoxForm : BaseForm
    {
        private readonly UIInputBox mInputBox;

        public UIInputBoxForm()
        {
            // The box is built with a reference to this form before SetMainPanel places it.
            mInputBox = new UIInputBox(this);
            this.SetMainPanel(mInputBox, Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, new Renvaren.UIElements.Thickness(0, 30));
        }

        public UIInputBox InputBox
        {
            get
            {
                return this.mInputBox;
            }
        }

        public string Value
        {
            get { return this.mInputBox.Value; }
            set { this.mInputBox.Value = value; }
        }

        public string Label
        {
            get { return this.mInputBox.Label; }
            set
            {
                this.mInputBox.Label = value;
            }
        }
        public AdvUITextBox.DataTypeEnum Type
        {
            get { return this.mInputBox.Type; }
            set { this.mInputBox.Type = value; }
        }
    }
}
