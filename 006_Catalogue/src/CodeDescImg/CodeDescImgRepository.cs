/*
 * Maps code, description and image records to a database table through hand-built INSERT and
 * UPDATE statements, and reads rows back into items built by the subclass's CreateItem. Each write
 * returns the affected row count from ExecuteNonQuery, or 0 when the item or command is null.
 */
using System;
using System.Data;

using DBLib;

using Catalogue.CodeDescImg;
using Catalogue.Code;


namespace Catalogue.CodeDescImg
{
  public abstract class CodeDescImgRepository<T> : CodeRepository<T> 
    where T : CodeDescImg
  {
    /// <summary>
    /// Subclasses supply the concrete T that GetItem fills from each row.
    /// </summary>
    protected abstract T CreateItem();

    public CodeDescImgRepository(DispatcherConnection manager)
      : base(manager)
    { }

    public override int Create(T item, IDbCommand command)
    {
      if (item == null || command == null) return 0;
      // The item overload uses the caller's command and passes the three fields on to the
      // four-argument Create.
      return Create(item.Code, item.Description, item.Image, command);
    }

    public virtual int Create(string Code, string Description, string Image)
    {
      // This overload owns its command: it is closed in the finally block whether the insert
      // succeeds or throws.
      IDbCommand comm = pConnectionManager.CreateCommand();

      try
      {
        return Create(Code, Description, Image, comm);
      }
      finally
      {
        pConnectionManager.Close(comm);
      }
    }

    public virtual int Create(string Code, string Description, string Image, IDbCommand command)
    {
      if (command == null) return 0;
      command.CommandText = string.Format("INSERT INTO [{0}] (Code, Description, Image) "
                                          + " VALUES ('{1}', '{2}', '{3}')"
                                          , TableName
                                          , Utility.GetValue(Code)
                                          , Utility.GetValue(Description)
                                          , Utility.GetValue(Image));

      return command.ExecuteNonQuery();
    }

    public override int Update(T item, IDbCommand command)
    {
      if (item == null || command == null) return 0;
      // Code appears only in the WHERE clause, so an update never changes it; when no row has that
      // code the result is 0.
      command.CommandText = string.Format("UPDATE [{0}] SET Description = '{1}', Image = '{2}' WHERE Code = '{3}'"
                                          , TableName
                                          , Utility.GetValue(item.Description)
                                          , Utility.GetValue(item.Image)
                                          , Utility.GetValue(item.Code));

      return command.ExecuteNonQuery();
    }

    protected override T GetItem(IDataReader reader)
    {
      T item = CreateItem();

      // Null columns are skipped, leaving the property at whatever CreateItem set.
      if (reader["Code"] != DBNull.Value) item.Code = (string)reader["Code"];
      if (reader["Description"] != DBNull.Value) item.Description = (string)reader["Description"];
      if (reader["Image"] != DBNull.Value) item.Image = (string)reader["Image"];

      return item;
    }
  }
}
