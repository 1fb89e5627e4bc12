/*
 * Text-box item whose text comes from a modal date picker. CreateUIControl lets the base build the
 * control, then hooks the text box's Click. Each click opens a new DateTimeForm. Only an OK result
 * copies the formatted date into the text and the chosen value into DateTimeValue. Dispose unhooks
 * the same handler before the base cleanup runs.
 */
using System;
using Renvaren.UIElements;
using AdvUIControls.DateTimeComponent;
namespace AdvUIDataManager
{
    public class DateTimeItem : TextBoxItem
    {
        DateTimeForm pForm;
        private DateTime pDateTime;

        /// <summary>
        /// Always reports false and ignores assignments, so this item never switches into search
        /// mode.
        /// </summary>
        internal override bool SearchMode
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// 选择的时间
        /// </summary>
        public DateTime DateTimeValue
        {
            // Stays at default(DateTime) until a dialog is closed with OK.
            get { return pDateTime; }
        }

        protected override UIControl CreateUIControl()
        {
            UIControl ctrl = base.CreateUIControl();
            // Checked after the base call, because the click handler can only be attached once the
            // text box exists.
            if (pTextBox != null)
            {
                this.pTextBox.Click += new UIMouseEventHandler(pTextBox_Click);
            }
            return ctrl;
        }

        private void pTextBox_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pForm = new DateTimeForm(false);
                pForm.ShowDialog();
                // Cancelling leaves both the shown text and DateTimeValue unchanged.
                if (pForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    pTextBox.Text = pForm.Date;
                    pDateTime = pForm.DateTimeValue;
                }
                pForm.Dispose();
                // Focus is released after the dialog closes, whether or not a date was chosen.
                pTextBox.ForceLostFocus();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }


        public override void Dispose()
        {
            if (pTextBox != null)
            {
                this.pTextBox.Click -= pTextBox_Click;
            }
 	        base.Dispose();
        }
    }
}
