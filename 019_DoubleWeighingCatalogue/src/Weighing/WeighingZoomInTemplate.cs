/*
 * Shows one weighing record as a card of caption and value labels. The constructor builds the
 * designer layout, applies the theme card colour, then swaps the designer captions for localized
 * resource strings. Setting DataContext stores the value on the base panel and copies the record's
 * fields into the value labels, switching to the UI thread first when the setter runs on another
 * thread.
 */
using AdvUIControls.Drawing;
using DoubleWeighingCatalogue.Localization;
using Renvaren.UIElements;
using System;

namespace DoubleWeighingCatalogue.Weighing
{
    public partial class WeighingZoomInTemplate : UIUserPanel
    {
        public WeighingZoomInTemplate()
        {
            InitializeComponent();
            BackColor = ColorSet.ThemeCardColor;
            // Must follow InitializeComponent, which assigns fixed English captions; called
            // earlier, those captions would overwrite the localized ones.
            initResource();
        }

        private void initResource()
        {
            uiLabelIdText.Text= Resource.txt_Id;
            uiLabelSerialNumberTextIN.Text= Resource.txt_SerialNumberIN;
            uiLabelSerialNumberTextOUT.Text= Resource.txt_SerialNumberOUT;
            uiLabelOperationTypeText.Text= Resource.txt_OperationType;
            uiLabelRecallCodeText.Text= Resource.txt_RecallCode;
            uiLabelFirstDateText.Text= Resource.txt_FirstDate;
            uiLabelSecondDateText.Text= Resource.txt_SecondDate;
            uiLabelFirstTimeText.Text= Resource.txt_FirstTime;
            uiLabelSecondTimeText.Text= Resource.txt_SecondTime;
            uiLabelFirstProgrText.Text= Resource.txt_FirstProgressive;
            uiLabelSecondProgrText.Text= Resource.txt_SecondProgressive;
        }
        private delegate void setDataDelegate(object sender, Weighing item);

        public override object DataContext
        {
            get => base.DataContext;
            set
            {
                base.DataContext = value; //Extension to enable data bindings
                // The base setter has already stored the value, so a value that is not a Weighing
                // still reaches base.DataContext before this cast throws InvalidCastException.
                setData(this, (Weighing)value);
            }
        }

        private void setData(object sender, Weighing item)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until setData re-runs on the control's thread, where
                // InvokeRequired is false and the else branch fills the labels.
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
            }
            else
            {
                uiLabelIdValue.Text = Convert.ToString(item.Id);
                uiLabelSerialNumberValueIN.Text = item.SerialNumberIN;
                uiLabelSerialNumberOUTValue.Text =item.SerialNumberOUT;
                uiLabelOperationTypeValue.Text = Convert.ToString(item.OperationType);
                uiLabelRecallCodeValue.Text = item.RecallCode;
                uiLabelFirstDateValue.Text = item.FirstDate;
                uiLabelFirstTimeValue.Text = item.FirstTime;
                uiLabelSecondDateValue.Text = item.SecondDate;
                uiLabelSecondTimeValue.Text = item.SecondTime;                
                uiLabelFirstProgrValue.Text = Convert.ToString(item.FirstProgressive);
                uiLabelSecondProgressive.Text = Convert.ToString(item.SecondProgressive);
            }
        }
    }
}
