/*
 * Gives one lazily created manager for the double-weighing setting stored in the PrintedDataString
 * table. Init must run first: it builds the repository and creates the table, and only then does
 * Configuration work, reading the stored row or inserting a default one when none exists.
 */
using DBLib;
using DBLib.DataManager;
using Log;
using PrintedDataString.Configuration.Resource;
using System;
using System.Data;

namespace PrintedDataString.Configuration.DoubleWeighing
{
  public class DWeighingCfgDbManager : ADataManager<DWeighingCfg>
  {
    private string pTextHeader;
    public override string TextHeader
    {
      get
      {
        return pTextHeader;
      }
      set
      {
        pTextHeader = value;
      }
    }

    private DWeighingCfgRepository pRepository;

    #region Properties

    public DWeighingCfgRepository Repository
    {
      get { return pRepository; }
    }

    /// <summary>
    /// Registers the localized caption shown for the TxFirstWeighing column.
    /// </summary>
    private DWeighingCfgDbManager()
    {
      //Initialize column names
      AddCaption("TxFirstWeighing", Resource.Resource.TxFirstWeighing); 
    }

    private static DWeighingCfgDbManager pDWeighingCfgDbMgr;
    public static DWeighingCfgDbManager DWeighingCfgDbMgr
    {
      get
      {
        if (pDWeighingCfgDbMgr == null)
          pDWeighingCfgDbMgr = new DWeighingCfgDbManager();

        return pDWeighingCfgDbMgr;
      }
    }

    #endregion

    #region IDataManager Members

    public override void Init(DispatcherConnection connectionManager, IDbCommand command)
    {
      base.Init(connectionManager, command);

      //Create DB table if not exists
      pRepository = new DWeighingCfgRepository(connectionManager);
      pRepository.InitTable(command);
    }

    public override string TableName
    {
      get { return "PrintedDataString"; }
    }

    public override IRepository<DWeighingCfg> IRepository
    {
      get { return pRepository; }
    }

    public override DWeighingCfg Create()
    {
      return new DWeighingCfg();
    }

    #endregion

    public DWeighingCfg Configuration
    {
      get 
      {
        // Select runs outside the try, so its exceptions reach the caller, and Repository stays
        // null until Init has run.
        DWeighingCfg config = Repository.Select(string.Empty);
        try
        {
          // An empty table gets a default row named SingleInstance with TxFirstWeighing false, and
          // that object is returned.
          if (config == null)
          {
            config = new DWeighingCfg();
            config.Instance = "SingleInstance";
            config.TxFirstWeighing = false;
            IRepository.Create(config);
          }
          
          config.ResetState(); 
          
          return config;
        }
        catch (Exception ex)
        {
          // Errors while inserting the default row or resetting state are logged and the caller
          // receives null.
          LogFile.ShowError(ex);
          return null;
        }
      }
    }

    public override string TableKey
    {
      get
      {
        return "Instance"; 
      }
    }

  }
}
