/*
 * Stores weighing Ids in the single-column TxWeighing table; rows are only inserted, read and
 * deleted, while Update and GetPosition throw NotSupportedException.
 */
using DBLib;
using System;
using System.Data;

namespace PrintedDataString
{
  public class PrDataStrRepository : Repository<PrDataStr>
  {

    #region Constructors

    internal PrDataStrRepository(DispatcherConnection manager)
      : base(manager)
    {
      
    }
    #endregion 

    #region IRepository Members

    public override int Create(PrDataStr item, IDbCommand command)
    {
      if (item == null || command == null)
        return 0;
              
      // The Id is placed in the SQL without quotes, while Delete below puts it in quotes.
      command.CommandText = string.Format("INSERT INTO [TxWeighing] (Id) VALUES ({0})",
                                          Utility.GetValue(item.IdWeighing)
                                         );
      return command.ExecuteNonQuery();
    }

    protected override PrDataStr GetItem(IDataReader reader)
    {
      PrDataStr retVal = new PrDataStr();

      // A NULL Id leaves IdWeighing at whatever the PrDataStr constructor set.
      if (reader["Id"] != DBNull.Value) { retVal.IdWeighing = GetIntField(reader["Id"]); }
      
      return retVal;
    }

    public override int Delete(PrDataStr item, IDbCommand command)
    {
      if (item == null || command == null)
        return 0;
                        
      // Uses the base Delete that takes a WHERE clause, so the command argument is not used here.
      return Delete(string.Format("WHERE Id = '{0}'", Utility.GetValue(item.IdWeighing)));
    }

    public override int? GetPosition(PrDataStr item, string sortBy, bool ascending, string where, IDbCommand command)
    {
      throw new NotSupportedException(); 
    }

    public override int Update(PrDataStr item, IDbCommand command)
    {
      throw new NotSupportedException();
    }

    public override string TableName
    {
      get { return "TxWeighing"; } 
    }

    protected override int CheckTable(IDbCommand command)
    {
      return 0;
    }

    protected override int CreateTable(IDbCommand command)
    {
      if (command == null)
        return 0;

      // The column has no key or NOT NULL constraint, so the table itself accepts repeated or NULL
      // Ids.
      command.CommandText = "CREATE TABLE [TxWeighing](Id INT)";
      return command.ExecuteNonQuery();
    }

    #endregion
  }
}
