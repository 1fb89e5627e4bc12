/*
 * Shows a paged list of weighings waiting for their second weighing, fed by ADRListManager, with a
 * recall code column, a first-date column and a command button. Show builds a new list manager on
 * each call. It sets the page size from the primary screen height and writes the same filter into
 * both ADRListManager and WeighingDbManager before showing the list modelessly or as a dialog.
 * Clicking the button only forwards the click to whoever subscribed to InitAdrRequested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AdvUIDataManager.List;
using DBLib;

using Renvaren.UIElements;
using AdvUIControls;
using AdvUIDataManager;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.Weighing;
using static DoubleWeighingCatalogue.Weighing.Device.AWeighingDevice;
using DoubleWeighingCatalogue.WeighingOperation;

namespace DoubleWeighingCatalogue.ADR
{
    public class ADRList
    {

        #region Methods

        /// <summary>
        /// Shows the list modelessly.
        /// </summary>
        public static void Show(bool closeFormOnSelectedItem)
        {
            Show(closeFormOnSelectedItem, false);
        }

        /// <summary>
        /// Static, so each Show call replaces it with the newest button.
        /// </summary>
        static AdvUIButton btnInitAdr;

        /// <summary>
        /// Show the list.
        /// </summary>
        /// <param name="closeFormOnSelectedItem">Close form or not.</param>  
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            EditableObjectListManager<Weighing.Weighing> lmgr = new EditableObjectListManager<Weighing.Weighing>();
            lmgr.Caption = Localization.Resource.txt_AutomaticDataRecall;
            lmgr.EditEnabled = false;
            // Uses the full bounds of the primary screen. A height of 768 gives 16 rows per page;
            // 480 gives 9.
            Rectangle workingArea = Screen.PrimaryScreen.Bounds;
            if (workingArea.Height >= 600)
            {
                lmgr.PageItemsNumber = 16;
            }
            else
            {
                lmgr.PageItemsNumber = 9;
            }
            lmgr.DataManager = ADRListManager.ADRListMgr;
            lmgr.DataTemplate = new ADRListZoomOutTemplate();
            lmgr.DetailsDataTemplate = new ADRListZoomInTemplate();

            btnInitAdr = new AdvUIButton();
            btnInitAdr.IsFocusable = false;
            btnInitAdr.SmartImage = Localization.Resource.GetBack;
            btnInitAdr.Text = Localization.Resource.txt_GetBack;
            btnInitAdr.Font = new Font("Roboto", 12, FontStyle.Bold);
            btnInitAdr.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
            btnInitAdr.TextImageSpacing = 3;
            btnInitAdr.Click += new UIMouseEventHandler(btnInitAdr_Click);
            lmgr.AddCmdButton(btnInitAdr);
            
            TextBoxItem itemRecallCode = new TextBoxItem();
            itemRecallCode.BindingDataMember = "RecallCode";
            // Sorting is enabled only when the ADR configuration uses alphanumeric or plate codes.
            if (ADRCfgDbManager.ADRCfgDbMgr.Configuration.AlphanumericCode == true || ADRCfgDbManager.ADRCfgDbMgr.Configuration.PlateCode == true)
            {
                itemRecallCode.Sort = true;
            }
            else
            {
                itemRecallCode.Sort = false;
            }
            lmgr.AddItem(itemRecallCode);
            
            DateItem itemData = new DateItem();
            itemData.CustomHeaderText = WeighingDbManager.WeighingDbMgr.GetCaption("FirstData");
            itemData.BindingDataMember = "DateTimeIN";
            lmgr.AddItem(itemData);
            
            lmgr.CloseFormOnSelectedItem = closeFormOnSelectedItem;            
            // The chained assignment sets the same filter on the weighing manager too, so it stays
            // in effect there after the list closes.
            ADRListManager.ADRListMgr.Filter = WeighingDbManager.WeighingDbMgr.Filter = String.Format("WHERE OperationType = {0} AND Status = '{1}'", (int)WeighingOperationType.FirstSave, WeighingStatus.FirstWeighing);

            if (!showAsDialog)
                lmgr.ShowList();
            else
                lmgr.ShowListDialog();
        }

        /// <summary>
        /// Static event, so subscribers stay attached across Show calls. With no subscriber the
        /// button click does nothing.
        /// </summary>
        public static event EventHandler InitAdrRequested;
        static void btnInitAdr_Click(object sender, UIMouseEventArgs e)
        {
            if (InitAdrRequested != null)
                InitAdrRequested(sender, e);
        }
        #endregion

    }
}
