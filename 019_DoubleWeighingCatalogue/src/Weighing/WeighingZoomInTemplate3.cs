/*
 * Builds a read-only card that shows one weighing as caption/value rows. The constructor lays out
 * the grid, applies the theme card colour and then fills in the captions. Assigning DataContext is
 * what fills the value column, so the captions are ready before any data arrives. Values can be
 * pushed from any thread, because setData moves the work onto the control's own thread first.
 */
using System;
using AdvUIControls;
using AdvUIControls.Drawing;
using Catalogue;
using Catalogue.Field;
using Renvaren.UIElements;
using DoubleWeighingCatalogue.Localization;
using Resource = DoubleWeighingCatalogue.Localization.Resource;


namespace DoubleWeighingCatalogue.Weighing
{
    public partial class WeighingZoomInTemplate3 : UIUserPanel
    {
        #region Public Methods
        public WeighingZoomInTemplate3()
        {
            InitializeComponent();
            BackColor = ColorSet.ThemeCardColor;
            initResource();
        }
        
        /// <summary>
        /// Captions come from two sources: the first seven from the field repository, in its list
        /// order, and the remaining five from localized resource strings.
        /// </summary>
        private void initResource()
        {
            // The repository must hold at least seven entries, or the indexing below throws. Entry
            // 0 labels row Field 1, entry 6 labels row Field 7.
            var list = FieldDbManager.FieldDbMgr.Repository.ToList();
            uiLabelField1Text.Text = list[0].Text;
            uiLabelField2Text.Text = list[1].Text;
            uiLabelField3Text.Text = list[2].Text;
            uiLabelField4Text.Text = list[3].Text;
            uiLabelField5Text.Text = list[4].Text;
            uiLabelField6Text.Text = list[5].Text;
            uiLabelField7Text.Text = list[6].Text;
            uiLabelResultText.Text = Resource.txt_Result;
            uiLabelFirstEvdelixText.Text = Resource.txt_FirstEvdelix;
            uiLabelSecondEVDELIXText.Text = Resource.txt_SecondEvdelix;
            lblFirstAxlesId.Text = Resource.txt_FirstAxlesId;
            lblSecondAxlesId.Text = Resource.txt_SecondAxlesId;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Property setter and getter for to set binding items for this class.
        /// </summary>
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                // The base value is stored before the cast, so a value that is not a Weighing is
                // kept there even though the cast then throws and no labels change.
                base.DataContext = value;
                setData(this, (Weighing) value);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the item's values, switching to the UI thread if needed.
        /// </summary>
        /// <param name="sender">Object creaing this event.</param>
        /// <param name="item">Item to be shown.</param>
        private void setData(object sender, Weighing item)
        {
         
            // Invoke runs setData again on the UI thread with the same arguments and blocks until
            // it finishes. The return keeps the labels from being written a second time from the
            // calling thread.
            if (InvokeRequired)
            {
                Invoke(new setDataDelegate(setData), new object[] {sender, item});
                return;
            }
            uiLabelField1Value.Text = item.Field1;
            uiLabelField2Value.Text = item.Field2;
            uiLabelField3Value.Text = item.Field3;
            uiLabelField4Value.Text = item.Field4;
            uiLabelField5Value.Text = item.Field5;
            uiLabelField6Value.Text = item.Field6;
            uiLabelField7Value.Text = item.Field7;
            uiLabelResultValue.Text = item.Result;
            // The remaining four members are passed through Convert.ToString before they are
            // shown, unlike the seven fields and Result, which are assigned directly.
            uiLabelFirstEvdelixValue.Text =  Convert.ToString(item.FirstEvdelix);
            uiLabelSecondEvdelixValue.Text = Convert.ToString(item.SecondEvdelix);
            txtFirstAxlesId.Text = Convert.ToString(item.FirstAxlesId);
            txtSecondAxlesId.Text = Convert.ToString(item.SecondAxlesId);
        }

        #endregion

        #region Delegate        

        /// <summary>
        /// This delegate is used to show weight in main thread to avoid exception.
        /// </summary>
        /// <param name="sender">Object creating this event.</param>
        /// <param name="item">Item to be binded.</param>
        private delegate void setDataDelegate(object sender, Weighing item);
        #endregion
    }
}
