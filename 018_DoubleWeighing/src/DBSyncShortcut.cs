/*
 * A shortcut that synchronizes the database when online, or offers to retry the base connection
 * when offline. RefreshSyncDBShortcut sets its text, image and visibility from DBManager. It runs
 * at construction, whenever the connection raises OfflineModeChanged, and after every
 * weighing-operation configuration update through Refresh. Refresh first copies the configured
 * OfflineMode flag onto the base connection. Dispose removes both handlers added in the
 * constructor, so the long-lived singletons stop calling into a disposed shortcut.
 */
using System;
using System.ComponentModel;

using Log;

using Shortcuts;
using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using DoubleWeighing.UI;
using DoubleWeighing.Localization;
using Renvaren.UIElements;
using DBLib.DataManager;
using DBLib;
using AdvUIControls.Messagebox;
using AdvUIControls;
using DBLib.Connection;

namespace DoubleWeighing
{
    class DBSyncShortcut : Shortcut
    {
        #region Constructor

        public DBSyncShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            // SmartImage is swapped between the SQL and DBSync pictures each time the offline
            // state changes.
            this.DisableSmartImageCaching = true;
            // The false argument is only carried through Invoke; the UI branch reads
            // DBManager.Instance.IsOfflineMode itself, so the first refresh shows the real current
            // state.
            this.RefreshSyncDBShortcut(false);
            DBManager.Instance.BaseConnection.OfflineModeChanged += new DispatcherConnection.OfflineModeChangedHandler(this.RefreshSyncDBShortcut);
            
            // Configuration saves can switch offline mode on or off, so the shortcut also
            // refreshes after each update run by the configuration manager.
            WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.UpdateExecuted += new ADataManager<DoubleWeighingCatalogue.WeighingOperation.Configuration.WeighingOperationCfg>.UpdateExecutedHandler(this.Refresh);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The configuration handler and the offline mode handler are both removed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.UpdateExecuted -= this.Refresh;
            DBManager.Instance.BaseConnection.OfflineModeChanged -= this.RefreshSyncDBShortcut;
            base.Dispose(disposing);
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // In offline mode, a click means "reconnect" and needs a Yes confirmation. In
                // online mode it runs a sync straight away, with no confirmation.
                if (DBManager.Instance.IsOfflineMode)
                {
                    if (YesNoMessage.ShowDialog(DoubleWeighing.Localization.Resource.txt_SyncWarning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The using block disposes the LoadingObject even when RetryBaseConnection
                        // throws, before the catch shows the error.
                        using (new LoadingObject())
                        {
                            DBManager.Instance.RetryBaseConnection();
                        }
                    }
                }
                else
                {
                    using (new LoadingObject())
                    {
                        // SyncDB's boolean result picks the message: msg_Sync_OK on true,
                        // msg_Sync_ERR on false. Exceptions still go to the catch below.
                        LogFile.ShowMessage(DBManager.Instance.SyncDB() ? DoubleWeighing.Localization.Resource.msg_Sync_OK : DoubleWeighing.Localization.Resource.msg_Sync_ERR);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        #endregion

        #region Private methods

        private void RefreshSyncDBShortcut(bool offline)
        {
            // The event can be raised on a thread that does not own the control. Invoke reruns
            // this same method on the owner thread with the same argument.
            if (this.InvokeRequired)
            {
                this.Invoke(new AConnectionManager.OfflineModeChangedHandler(this.RefreshSyncDBShortcut), offline);
            }
            else
            {
                ComponentResourceManager res = new ComponentResourceManager(typeof(DataView));
                this.Description = Resource.sc_DBSync;
                // The shortcut is hidden entirely unless offline mode is enabled. Text and image
                // then follow whether the connection is currently offline.
                this.Visible = DBManager.Instance.OfflineModeEnabled;
        
                if (DBManager.Instance.IsOfflineMode)
                {
                    this.Text = Resource.txt_Riconnetti;
                    this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonSQL.SmartImage");
                }
                else
                {
                    this.Text = Resource.txt_DBSync;
                    this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonDBSync.SmartImage");
                }
            }
        }

        private void Refresh(System.Data.IDbCommand command)
        {
            // The flag is copied before refreshing because Visible reads OfflineModeEnabled, so
            // the shortcut reflects the configuration just saved. Comparing with true gives false
            // whenever the setting is not true. The command argument is not used.
            DBManager.Instance.BaseConnection.OfflineModeEnabled = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration.OfflineMode == true;
            this.RefreshSyncDBShortcut(false);
        }
        #endregion
    }
}
