/*
 * Holds a single process-wide Config whose construction makes sure the SQLite database file
 * exists, either creating it or checking its tables, and hooks up change events from the data
 * managers. The SentFileOptions and WeighingExport records are cached on first read and reloaded
 * whenever their manager raises DataChanged, so readers of ConfigSentFileOptions and
 * ConfigWeighingExport see the last saved state. An update of the DB configuration calls
 * updateWeighingDeletion, which may switch off automatic weighing deletion and tell the user.
 * Column exclusions are kept as one semicolon-joined string on the weighing export record.
 */
using System;
using System.Linq;

using System.Collections.Generic;


using System.Data.SQLite;

using DBLib.DataManager;


using Log;
using CSV.DBStore;
using CSV.DBStore.WeighingExport;
using CSV.DBStore.WeighingColumnExclusions;
using AdvUIControls.Messagebox;

using CSV.Resources;
using DBLib.DB;

namespace CSV
{
  public class Config
  {
    #region Constructor / Destructor

    private static readonly object pSyncObject = new object();

    /// <summary>
    /// Created during type initialization, so init runs once, before any caller can reach
    /// ConfigRepository; the managers' Record getters reach the repository through Instance.
    /// </summary>
    private static readonly Config instance = new Config();

    public static Config Instance
    {
      get
      {
        lock (pSyncObject)
        {
          return instance;
        }
      }
    }

    // Explicit private constructor.
    private Config()
    {
      init();
    }

    #endregion

    #region Public and Internal members

    internal DataRepository ConfigRepository
    {
      get
      {
        return pConfigRepository;
      }
    }

    #endregion

    #region Private members

    private DataRepository pConfigRepository;

    /// <summary>
    /// The null guard keeps the repository and the event subscriptions from being created twice.
    /// Errors from the database step are only logged, so construction still finishes and the
    /// handlers are still registered even when that step threw.
    /// </summary>
    private void init()
    {
      if (pConfigRepository == null)
      {
        pConfigRepository = new DataRepository();

        try
        {
          if (!System.IO.File.Exists(EntityBase.SQLFullName))
          {
            DatabaseFile.CreateDatabase();
          }
          else
          {
            DatabaseFile.CheckTables();
          }
        }
        catch (Exception ex)
        {
          LogFile.StoreError(ex);
        }

        CSV.DBStore.SentFileOptions.Manager.DataChanged += new EventHandler(SentFileOptions_DataChanged);
        CSV.DBStore.WeighingExport.Manager.DataChanged += new EventHandler(WeighingExport_DataChanged);

        // register to DBCfgMgr event
        DBCfgDbManager.DBCfgDbMgr.UpdateExecuted += new ADataManager<DBCfg>.UpdateExecutedHandler(DBManager_Changed);
      }
    }

    #endregion

    #region Email Settings

    private CSV.DBStore.SentFileOptions.SentFileOptions pConfigSentFileOptions;

    internal CSV.DBStore.SentFileOptions.SentFileOptions ConfigSentFileOptions
    {
      get
      {
        // A null cache, including a null left by a failed Manager.Record read, starts a new load
        // on every access until a load returns a record.
        if (pConfigSentFileOptions == null)
        {
          loadSentFileOptions();
        }
        return pConfigSentFileOptions;
      }
    }

    private void SentFileOptions_DataChanged(object sender, EventArgs e)
    {
      loadSentFileOptions();
    }

    #endregion

    #region update Weighing table deletion trigger

    /// <summary>
    /// this function is called each time the DB configuration is updated
    /// we have to test if the trigger of deletion weighing must be updated
    /// </summary>
    /// <param name="command"></param>
    private void DBManager_Changed(System.Data.IDbCommand command)
    {
      updateWeighingDeletion();
    }

    /// <summary>
    /// Does something only when a DB configuration exists, its param_Remote equals 2 and
    /// DelWeighingOlderThan is a positive value; it then stores 0 there, shows an information
    /// dialog and logs a message. Example: a stored 30 becomes 0, and a later call sees 0 and
    /// returns at once.
    /// </summary>
    public static void updateWeighingDeletion()
    {
      // update the weighing deletion config
      WeighingExport weighingRecord = CSV.DBStore.WeighingExport.Manager.Record;
      if ((DBCfgDbManager.DBCfgDbMgr.Configuration == null) || (DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote != 2)
           || (weighingRecord.DelWeighingOlderThan == null) || (weighingRecord.DelWeighingOlderThan <= 0))
      {
        return;
      }
      // when local DB creation we have to update weighing DeleteOlderThan to disable weighing deletion trigger
      weighingRecord.DelWeighingOlderThan = 0;
      CSV.DBStore.WeighingExport.Manager.Update(weighingRecord);
      AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.txt_AutoDelDisabled, "Info", System.Windows.Forms.MessageBoxIcon.Information);
      LogFile.StoreMessage(Resource.txt_DBChanged);
    }

    #endregion

    #region Weighing Settings

    private void loadSentFileOptions()
    {
      pConfigSentFileOptions = CSV.DBStore.SentFileOptions.Manager.Record;
    }

    private WeighingExport pConfigWeighingExport;

    public WeighingExport ConfigWeighingExport
    {
      get
      {
        if (pConfigWeighingExport == null)
        {
          loadWeighingExport();
        }
        return pConfigWeighingExport;
      }
    }

    private void WeighingExport_DataChanged(object sender, EventArgs e)
    {
      loadWeighingExport();
    }

    private void loadWeighingExport()
    {
      pConfigWeighingExport = CSV.DBStore.WeighingExport.Manager.Record;
    }

    #endregion

    #region Weighing Columns Exclusions

    public List<String> ColumnExclusions
    {
      get
      {
        // Null or empty stored text gives an empty list instead of a list holding one empty entry;
        // otherwise "A;B" becomes ["A", "B"].
        if (String.IsNullOrEmpty(ConfigWeighingExport.ColumnExclusions))
        {
          return new List<String>();
        }
        return ConfigWeighingExport.ColumnExclusions.Split(';').ToList();
      }
      set
      {
        // Writes to a freshly read record rather than the cached one, so the getter shows the new
        // value only after WeighingExport_DataChanged reloads the cache. A list of ["A", "B"] is
        // stored as "A;B".
        WeighingExport weighingRecord = CSV.DBStore.WeighingExport.Manager.Record;
        weighingRecord.ColumnExclusions = String.Join(";", value.ToArray());
        CSV.DBStore.WeighingExport.Manager.Update(weighingRecord);
      }
    }

    #endregion

    public enum ConfigMode
    {
      NONE,
      WEIGH_EXPORT,
      EMAIL,
      FTP,
    };
    public static void ShowWeighingExportForm()
    {
      CSV.DBStore.WeighingExport.WeighingExportForm form = new CSV.DBStore.WeighingExport.WeighingExportForm();
      form.Init();
      form.Show();
    }

    public static void ShowWeighingExportForm(ConfigMode configMode)
    {
      CSV.DBStore.WeighingExport.WeighingExportForm form = new CSV.DBStore.WeighingExport.WeighingExportForm(configMode);
      form.Init();
      form.Show();
    }

    public static void ShowWeighingColumnExclusionsForm(List<ExclusionItem> listItems)
    {
      CSV.DBStore.WeighingColumnExclusions.ExclusionsForm form = new CSV.DBStore.WeighingColumnExclusions.ExclusionsForm();
      form.Init(listItems);
      form.Show();
    }
  }
}
