/*
 * Turns a text field into a date picker: clicking the text box opens a modal DateForm seeded with
 * the last chosen value. On OK, both the displayed text and the DateTime returned by DateTimeValue
 * are updated. The click handler is attached in CreateUIControl and detached in Dispose.
 */
using System;
using AdvUIControls.DateTimeComponent;
using Renvaren.UIElements;

namespace AdvUIDataManager
{
    public class DateItem : TextBoxItem
    {
        /// <summary>
        /// Fixed to false with an ignored setter, so a date field never gets the search-mode combo
        /// box.
        /// </summary>
        internal override bool SearchMode
        {
            get { return false; }
            set { }
        }

        DateForm pForm;

        /// <summary>
        /// Holds default(DateTime) until the first confirmed selection; only the dialog changes it.
        /// </summary>
        DateTime pDateTime;

        public DateTime DateTimeValue
        {
            get { return pDateTime; }
        }

        protected override UIControl CreateUIControl()
        {
            UIControl ctrl = base.CreateUIControl();
            // The base call creates pTextBox, so the click handler can only be attached after it.
            if (pTextBox != null)
            {
                this.pTextBox.Click += this.pTextBox_Click;
            }
            return ctrl;
        }

        private void pTextBox_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pForm = new DateForm(this.pDateTime);
                pForm.ShowDialog();

                // Cancel leaves both the text and the stored date unchanged.
                if (pForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.pTextBox.Text = pForm.Date;
                    pDateTime = pForm.DateValue;
                }
                pForm.Dispose();

                // Moves focus away so the field does not stay focused after the dialog closes.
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
                this.pTextBox.Click -= this.pTextBox_Click;
            }
            base.Dispose();
        }
    }
}
