/*
 * Reads and writes the SentFileOptions SQLite table with parameterized commands built by
 * EntityBase.CreateCommand, which receives the optional Transaction each time. Manager.Record
 * calls Count first and inserts a default row when it is zero, then takes the first item from
 * ToList, so the null that ToList returns for an empty table is not indexed there. UpdateItem is
 * what Manager.Update calls to write the row and report whether anything was edited.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.SQLite;

using DesignPatterns;

using DBLib;

namespace CSV.DBStore.SentFileOptions
{
  internal class SentFileOptionsRepository 
  {
    public SQLiteTransaction Transaction { get; set; }

    private static SentFileOptions createItem(IDataReader reader)
    {
      SentFileOptions singleRow = new SentFileOptions();


      // A NULL Id reads as 0, and a NULL DelSentFileAfterDays also reads as 0 rather than null,
      // even though Create and Update write a null value as DBNull; Enabled keeps null.
      singleRow.Id = Utility.GetIntField(reader["Id"]) ?? default(Int32);
      singleRow.FtpHostFolder = Utility.GetStringField(reader["FtpHostFolder"]);
      singleRow.DelSentFileAfterDays = Utility.GetIntField(reader["DelSentFileAfterDays"]) ?? default(Int32);
      singleRow.Enabled = Utility.GetBoolField(reader["Enabled"]);
    
      return singleRow;
    }

    public List<SentFileOptions> ToList()
    {
      List<SentFileOptions> result = new List<SentFileOptions>();

      using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
      {
        command.CommandText = @"SELECT * FROM SentFileOptions";
        using (SQLiteDataReader reader = command.ExecuteReader())
        {
          while (reader.Read())
          {
            result.Add(createItem(reader));
          }
        }
      }
      // An empty table yields null, not an empty list.
      if (result.Count > 0)
      {
        return result;
      }
      return null;
    }

    public void Create(SentFileOptions item)
    {
      // The item's Id is not written, so the new row's Id comes from the database; this is why
      // Manager.Record reads the row back after creating it.
      Create(item.FtpHostFolder, item.DelSentFileAfterDays, item.Enabled);
    }

    public void Create(string FtpHostFolder, int? DelSentFileAfterDays, bool? Enabled)
    {
      using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
      {
        command.CommandText = @"INSERT INTO [SentFileOptions] (FtpHostFolder, DelSentFileAfterDays, Enabled) VALUES (@FtpHostFolder, @DelSentFileAfterDays, @Enabled)";

        command.Parameters.Add("@FtpHostFolder", DbType.String);
        command.Parameters["@FtpHostFolder"].Value = Utility.GetValueDbNullable(FtpHostFolder);
        command.Parameters.Add("@DelSentFileAfterDays", DbType.Int32);
        command.Parameters["@DelSentFileAfterDays"].Value = DelSentFileAfterDays.HasValue ? DelSentFileAfterDays : (object)DBNull.Value;
        command.Parameters.Add("@Enabled", DbType.Boolean);
        command.Parameters["@Enabled"].Value = Enabled.HasValue ? Enabled : (object)DBNull.Value;

        command.ExecuteNonQuery();
      }
    }

    public void Update(SentFileOptions item)
    {
      using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
      {
        command.CommandText = @"UPDATE [SentFileOptions] SET FtpHostFolder = @FtpHostFolder, DelSentFileAfterDays = @DelSentFileAfterDays, Enabled = @Enabled WHERE Id = @Id";

        command.Parameters.Add("@Id", DbType.Int32);
        command.Parameters["@Id"].Value = item.Id;
        command.Parameters.Add("@FtpHostFolder", DbType.String);
        command.Parameters["@FtpHostFolder"].Value = Utility.GetValueDbNullable(item.FtpHostFolder);
        command.Parameters.Add("@DelSentFileAfterDays", DbType.Int32);
        command.Parameters["@DelSentFileAfterDays"].Value = item.DelSentFileAfterDays.HasValue ? item.DelSentFileAfterDays : (object)DBNull.Value;
        command.Parameters.Add("@Enabled", DbType.Boolean);
        command.Parameters["@Enabled"].Value = item.Enabled.HasValue ? item.Enabled : (object)DBNull.Value;

        command.ExecuteNonQuery();
      }
    }

    public ItemState UpdateItem(SentFileOptions item)
    {
      // The UPDATE runs even when nothing was edited; IsChanged only decides the returned state,
      // and ResetState clears it so a second call with no new edits returns UNCHANGED.
      Update(item);
      if (item.IsChanged)
      {
        item.ResetState();
        return ItemState.CHANGED;
      }
      return ItemState.UNCHANGED;
    }

    public int Count()
    {
      using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
      {
        command.CommandText = @"SELECT COUNT(*) FROM SentFileOptions";
        // ExecuteScalar returns the COUNT(*) result as an object, which is converted to int here.
        return Convert.ToInt32(command.ExecuteScalar());
      }
    }
  }
}
