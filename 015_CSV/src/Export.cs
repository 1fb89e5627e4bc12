/*
 * Drives a CSV export dialog: the user picks a target memory device and checks archive managers,
 * then each chosen ICSVManager exports to the selected path while the form tracks progress on a
 * bar. export subscribes the form to every manager's DataLoading and EndDataLoading events and
 * starts them. endLoading counts finished managers and, once all are done, restores the buttons
 * and unsubscribes. The progress handlers check InvokeRequired and marshal to the UI thread before
 * touching controls. pItems holds the running batch so Cancel can stop it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Renvaren.UIElements;

using CSV.Resources;

using AccessLvl;
using AdvUIControls;
using AdvUIControls.Messagebox;
using MemoryDevices;

using DBLib.CSV;
using DBLib.DataManager;
using Log;

#endregion

namespace CSV
{
	#region Class Export

	/// <summary>
	/// Export dialog.
	/// </summary>
	internal partial class Export : AdvUIForm
	{
		#region Members

		/// <summary>
		/// The managers of the current or last export; set by export and read by endLoading and the
		/// Cancel handler.
		/// </summary>
		private List<ICSVManager> pItems;
		private int? pItemsNumber;

		#endregion

		#region Constructors

		public Export(List<ItemType> items)
		{
			InitializeComponent();
            // Replaces the designer's fixed texts with localized resource strings, so it must run
            // after InitializeComponent has created the controls.
            this.initResources();

            this.checkArchivesPanel.Columns = 2;
            this.checkArchivesPanel.Load(items);
		}

        private void initResources()
        {
            this.uiButtonCancel.Text = Resource.uiButtonCancel;
            this.uiButtonClose.Text = Resource.uiButtonClose;
            this.uiButtonExport.Text = Resource.uiButtonExport;
            this.uiButtonExportAll.Text = Resource.uiButtonExportAll;
            this.uiCaption.Text = Resource.uiCaptionExport;
        }

		#endregion

		#region Private Properties

		/// <summary>
		/// Setting this shows the value as progress bar text; null clears the text, because
		/// Convert.ToString of a null value gives an empty string.
		/// </summary>
		private int? itemsNumber
		{
			get
			{
				return this.pItemsNumber;
			}
			set
			{
				this.pItemsNumber = value;
				updateItemsNumber(this, null);
			}
		}

		#endregion

		#region Eventhandlers

        private void updateItemsNumber(object sender, EventArgs args)
        {
            // A call from another thread is re-dispatched to the UI thread and returns; the re-run
            // reads pItemsNumber, not its arguments.
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(this.updateItemsNumber), this, EventArgs.Empty);
                return;
            }
            this.uiProgressBar.Text = Convert.ToString(this.pItemsNumber);
            this.uiProgressBar.Update();
        }

		private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
		{
            base.Close();
		}

		private void uiButtonExport_Click(object sender, UIMouseEventArgs e)
		{
			export(this.checkArchivesPanel.SelectedItems);
		}

		private void uiButtonExportAll_Click(object sender, UIMouseEventArgs e)
		{
			export(this.checkArchivesPanel.Items);
		}

		private void endLoading(object result)
		{
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(new EndDataLoadingHandler(this.endLoading), new object[1] { result });
                    return;
                }

                // Clears the per-item counter text before this manager is counted as finished.
                this.itemsNumber = null;

                this.uiProgressBar.Value++;
                this.uiProgressBar.Update();
                // Value counts EndDataLoading calls against the number of managers; with three
                // managers Maximum is 3, so the third call completes the batch.
                if (this.uiProgressBar.Value == this.uiProgressBar.Maximum)
                {
                    OkMessage.Show(Resource.txt_ExportComplete);
                    this.uiProgressBar.Visible = false;
                    this.uiProgressBar.Visible = false;
                    this.uiButtonCancel.Enabled = false;
                    this.uiButtonClose.Enabled = true;
                    this.uiButtonExport.Enabled = true;
                    this.uiButtonExportAll.Enabled = true;

                    // Unsubscribing here lets a later export of the same managers subscribe them
                    // again without these handlers being called twice.
                    for (int i = 0; i < this.pItems.Count; i++)
                    {
                        this.pItems[i].DataLoading -= Export_DataLoading;
                        this.pItems[i].EndDataLoading -= endLoading;
                    }
                    this.checkArchivesPanel.ResetSelectedItems();
                }
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
            }
		}

		#endregion

		#region Private Methods

		private void export(List<ICSVManager> items)
		{
			// Kept so Cancel can stop these managers and endLoading can unsubscribe from them.
			this.pItems = items;
			this.uiProgressBar.Value = 0;
			this.uiProgressBar.Maximum = items.Count;
			this.uiProgressBar.Visible = true;
			this.uiButtonCancel.Enabled = true;
			this.uiButtonClose.Enabled = false;
            this.uiButtonExport.Enabled = false;
            this.uiButtonExportAll.Enabled = false;
            this.uiProgressBar.Visible = true;
            // Handlers are attached before ExportCSV starts, so progress and completion events
            // raised during the call reach the form.
            foreach (ICSVManager csv in items)
			{
				csv.DataLoading += Export_DataLoading;
				csv.EndDataLoading += endLoading;
				csv.ExportCSV(this.memoryDevices.SelectedPath);
			}
		}

		private void Export_DataLoading(int index, int itemsNr)
		{
			try
			{
				// Only the index is shown; the itemsNumber setter turns it into the progress bar
				// text.
				this.itemsNumber = index;
			}
			catch (Exception e)
			{
				LogFile.StoreError(e);
			}
		}

        #endregion

        #region Private Radiobuttons methods

        private void checkArchivesPanel_ItemCheckedChanged(object sender, EventArgs e)
        {
            this.checkButtonExport();
            this.checkButtonExportAll();
        }

        private void memoryDevices_Clicked(MemoryDevicesPanel.Buttons buttonClick)
        {
             this.checkButtonExport();
            this.checkButtonExportAll();
        }

        /// <summary>
        /// Export all needs only a chosen target device; Export also needs at least one
        /// archive to be checked.
        /// </summary>
        private void checkButtonExportAll()
        {
            if (this.memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE)
            {
                this.uiButtonExportAll.Enabled = true;
            }
            else
            {
                this.uiButtonExportAll.Enabled = false;
            }
        }

        private void checkButtonExport()
        {
            if (this.memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE && this.checkArchivesPanel.ItemChecked)
            {
                this.uiButtonExport.Enabled = true;
            }
            else
            {
                this.uiButtonExport.Enabled = false;
            }
        }

        #endregion

        #region Eventhandlers

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // pItems is filled here, because Cancel is enabled only from export until endLoading
            // finishes the batch.
            for (int i = 0; i < this.pItems.Count; i++)
            {
                this.pItems[i].StopDataLoading();
            }
        }

        #endregion
    }
    #endregion
}
