/*
 * Maps the double-weighing setting to the PrintedDataString table with hand-built SQL: inserting a
 * row, updating the flag by Instance, reading a row into an object and creating the table.
 */
using DBLib;
using PrintedDataString.Configuration.Resource;
using System;
using System.Data;

namespace PrintedDataString.Configuration.DoubleWeighing
{
  public class DWeighingCfgRepository : InstanceRepository<DWeighingCfg>
  {
    internal DWeighingCfgRepository(DispatcherConnection manager)
      : base(manager)
    {

    }

    /// <summary>
    /// Doubles single quotes so a value fits inside a quoted SQL literal: a'b becomes a''b; null
    /// stays null.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns 0 without touching the database when item or command is null, otherwise the affected
    /// row count.
    /// </summary>
    public override int Create(DWeighingCfg item, IDbCommand command)
    {
      if (item == null || command == null)
        return 0;

      // The nullable flag is formatted as True or False inside quotes, and as an empty string when
      // null.
      command.CommandText = string.Format("INSERT INTO [PrintedDataString] (Instance, TxFirstWeighing) " +
                                                       " VALUES ('{0}', '{1}')",
                                            EscapeSqlText(item.Instance),
                                            item.TxFirstWeighing
                                           );
      return command.ExecuteNonQuery();
    }

    protected override DWeighingCfg GetItem(IDataReader reader)
    {
      DWeighingCfg retVal = new DWeighingCfg();                                  

      // Fields are read by column name, so these names must match the CREATE TABLE text below.
      retVal.Instance = GetStringField(reader["Instance"]);                                    
      retVal.TxFirstWeighing = GetBoolField(reader["TxFirstWeighing"]);  

      return retVal;
    }

    public override int Update(DWeighingCfg item, IDbCommand command)
    {
      if (item == null || command == null)
        return 0;

      command.CommandText = string.Format("UPDATE [PrintedDataString] SET TxFirstWeighing = '{0}' WHERE Instance = '{1}'",
                                          Utility.GetValue(item.TxFirstWeighing),
                                          Utility.GetValue(item.Instance)
                                          );
      return command.ExecuteNonQuery();
    }

    public override string TableName
    {
      get { return "PrintedDataString"; }
    }

    protected override int CheckTable(IDbCommand command)
    {
      return 0;
    }

    protected override int CreateTable(IDbCommand command)
    {
      if (command == null)
        return 0;

      // Instance allows 50 characters here, while the DWeighingCfg setter caps it at 20.
      command.CommandText = "CREATE TABLE [PrintedDataString](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, TxFirstWeighing BIT NOT NULL)";
      return command.ExecuteNonQuery();
    }
  }
}
