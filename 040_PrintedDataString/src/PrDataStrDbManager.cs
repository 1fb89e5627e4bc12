/*
 * Manages the TxWeighing table, a list of weighing Ids, on top of the weighing data-manager base.
 * A subclass registers itself as the shared PrDataStrDbMgr through SetManager; Init then builds
 * the repository and creates the table, after which DeleteNotReferredWeighings can prune Ids that
 * no longer appear in the main weighing table.
 */
using DBLib;
using DBLib.DataManager;
using System;
using System.Data;

namespace PrintedDataString
{
  public abstract class PrDataStrDbManager : AWeighingDataManager<PrDataStr>
  {
    private PrDataStrRepository pRepository;

    #region Properties

    public PrDataStrRepository Repository
    {
			get { return pRepository; }
    }

    public static PrDataStrDbManager PrDataStrDbMgr { get; set; } 

    protected static void SetManager(PrDataStrDbManager manager)
    {
      PrDataStrDbMgr = manager; 
    }

    #endregion

    #region IDataManager Members

    public override void Init(DispatcherConnection connectionManager, IDbCommand command)
    {
      base.Init(connectionManager, command);

      pRepository = new PrDataStrRepository(connectionManager);
      pRepository.InitTable(command);
    }

    private string pTextHeader = "TxWeighing";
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

    public override string TableName
    {
      get { return "TxWeighing"; }
    }

    public override string TableKey
    {
      get { return "Id"; }
    }

    public override IRepository<PrDataStr> IRepository
    {
      get { return pRepository; }
    }

    public override PrDataStr Create()
    {
      return new PrDataStr();
    }

    #endregion

    public int DeleteNotReferredWeighings()
    {
      int retVal = 0;
      IDbCommand command = null;
      
      try
      {
        command = pConnectionManager.CreateCommand();
        // Table and column names come from Manager.Instance: if TxWeighing holds 1, 2, 3 and the
        // weighing table holds only 2, rows 1 and 3 go and 2 is returned. Under SQL NOT IN rules a
        // NULL in the subquery column deletes nothing.
        string query =  string.Format("DELETE FROM [{0}] WHERE Id NOT IN (SELECT {1} FROM {2})",
                                TableName,Manager.Instance.IdWeighingTableName,Manager.Instance.WeighingTableName);
        command.CommandText = query; 
        retVal = Convert.ToInt32(command.ExecuteNonQuery()); 
      }
      catch (Exception ex)
      {
        // Failures are logged and 0 is returned; the finally block disposes the command in every
        // case.
        Log.LogFile.ReportError(ex);
      }
      finally
      {
        if (command != null)
          command.Dispose();
      }
      return retVal;
    }
    
  } //PrDataStrDbManager
}
