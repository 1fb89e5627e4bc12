using AdvUIControls;
using CSV.Resources;
using DBLib;
using DBLib.CSV;
using DBLib.DataManager;
using DataManager = DBLib.DataManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace CSV
{
    partial class Import : AdvUIForm
    {

        ICSVManager pManager;
        int? pItemsNumber;

        public Import(List<ItemType> items)
        {
            InitializeComponent();
            initResources();
            checkArchivesPanel.Load(items);
        }

        private void initResources()
        {
            uiButtonCancel.Text = Resource.uiButtonCancel;
            uiButtonClose.Text = Resource.uiButtonClose;
            uiButtonImport.Text = Resource.uiButtonImport;
            uiCaption.Text = Resource.uiCaptionImport;
        }

        int? itemsNumber
        {
            set
            {
                pItemsNumber = value;
                updateItemsNumber(this, null);
            }
            get
            {
                return pItemsNumber;
            }
        }

        /// <summary>
        /// Can be called from the loading thread. It re-invokes itself on the UI thread and reads
        /// pItemsNumber there, so the bar shows the latest value rather than a value passed in.
        /// </summary>
        void updateItemsNumber(System.Object sender, EventArgs args)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new EventHandler(updateItemsNumber), this, EventArgs.Empty);
                return;
            }
            // A null count shows as an empty bar.
            uiProgressBar.Value = pItemsNumber == null ? 0 : (int)pItemsNumber;
            this.uiProgressBar.Update();
        }

        void endLoading(object result)
        {
            if (InvokeRequired)
            {
                object[] par = new object[1];
                par[0] = result;
                this.Invoke(new EndDataLoadingHandler(endLoading), par);
                return;
            }

            // Both handlers are removed so that the next import adds a single fresh pair. Without
            // this, every run would add another subscription and the handlers would fire once per
            // past import.
            pManager.DataLoading -= new DataManager.DataLoadingHandler(pManager_DataLoading);
            pManager.EndDataLoading -= new DataManager.EndDataLoadingHandler(endLoading);
            uiButtonClose.Enabled = true;
            uiButtonCancel.Enabled = false;
            uiProgressBar.Visible = false;
            itemsNumber = null;
            checkArchivesPanel.ResetSelectedItems();
            checkFilesPanel.ResetSelectedItems();
        }

        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            itemsNumber = null;
            this.Close();
        }

        private void uiButtonImport_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            uiButtonClose.Enabled = false;
            uiButtonCancel.Enabled = true;
            uiProgressBar.Visible = true;

            // Only the first checked archive and the first checked file are imported. The button
            // is enabled only when both panels have a checked item, so index 0 exists.
            pManager = checkArchivesPanel.SelectedItems[0];

            // The handlers are attached before ImportCSV so that progress and end events raised
            // during the import are not missed.
            pManager.DataLoading += new DataManager.DataLoadingHandler(pManager_DataLoading);
            pManager.EndDataLoading += new DataManager.EndDataLoadingHandler(endLoading);
            checkArchivesPanel.SelectedItems[0].ImportCSV(checkFilesPanel.SelectedItems[0]);
        }


        void pManager_DataLoading(int index, int item)
        {
            // Any exception is logged and kept here, so it does not propagate back into the
            // manager raising the event.
            try
            {
                itemsNumber = index;
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        private void checkArchivesPanel_ItemCheckedChanged(object sender, EventArgs e)
        {
            checkImportButton();
            checkArchivesPanel.Enabled = !checkArchivesPanel.ItemChecked;
        }

        private void checkFilesPanel_ItemCheckedChanged(object sender, EventArgs e)
        {
            checkImportButton();
            checkFilesPanel.Enabled = !checkFilesPanel.ItemChecked;
        }


        private void memoryDevices_SelectedItemChanged(MemoryDevices.MemoryDevicesPanel.Buttons buttonClick)
        {
            if (!checkFilesPanel.Load(memoryDevices.SelectedPath))
                uiButtonImport.Enabled = false;

            checkImportButton();
        }

        private void checkImportButton()
        {
            if ((memoryDevices.SelectedItem != MemoryDevices.MemoryDevicesPanel.Buttons.NONE) &&
                checkFilesPanel.ItemChecked && checkArchivesPanel.ItemChecked)
                uiButtonImport.Enabled = true;
            else uiButtonImport.Enabled = false;
        }

        private void uiButtonCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Cancel is enabled when an import starts and disabled in endLoading, so pManager
            // refers to the running import.
            pManager.StopDataLoading();
        }

    }
}
