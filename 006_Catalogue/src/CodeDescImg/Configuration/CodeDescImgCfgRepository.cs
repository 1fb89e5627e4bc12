/*
 * Stores configuration records in a table keyed by Instance, with one NVARCHAR column per string
 * setting, sized like the CodeDescImgCfg limits, and BIT columns for the flags. Create and Update
 * build SQL text from the item's values through Utility.GetValue. GetItem rebuilds an item through
 * its validating setters, and CreateTable defines the schema. Writes return the affected row
 * count, or 0 for a null item or command.
 */
using System.Data;

using DBLib;

namespace Catalogue.CodeDescImg.Configuration
{
  public abstract class CodeDescImgCfgRepository<T> : InstanceRepository<T> 
    where T : CodeDescImgCfg
  {
    /// <summary>
    /// Subclasses return the concrete T that GetItem fills.
    /// </summary>
    protected abstract T CreateItem();

    public CodeDescImgCfgRepository(DispatcherConnection manager)
      : base(manager)
    { }

    public override int Create(T item, IDbCommand command)
    {
      if (item == null || command == null) return 0;
      // Placeholder {0} is the table name, and {1} to {11} follow the column list in order, one
      // per property.
      command.CommandText = string.Format("INSERT INTO [{0}] (Instance, Enabled, WindowType, RequestedField, Selection, ImmediateSearch, DefaultView, DefaultSorting, DefaultTypeSorting, DefaultSearchKeyboard, CustomTextHeader)"
                                                + " VALUES ('{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}')"
                                                , TableName
                                                , Utility.GetValue(item.Instance)
                                                , Utility.GetValue(item.Enabled)
                                                , Utility.GetValue(item.WindowType)
                                                , Utility.GetValue(item.RequestedField)
                                                , Utility.GetValue(item.Selection)
                                                , Utility.GetValue(item.ImmediateSearch)
                                                , Utility.GetValue(item.DefaultView)
                                                , Utility.GetValue(item.DefaultSorting)
                                                , Utility.GetValue(item.DefaultTypeSorting)
                                                , Utility.GetValue(item.DefaultSearchKeyboard)
                                                , Utility.GetValue(item.CustomTextHeader));
      return command.ExecuteNonQuery();
    }

    public override int Update(T item, IDbCommand command)
    {
      if (item == null || command == null) return 0;
      // The arguments keep the same order as in Create, so {1} (Instance) goes to the WHERE clause
      // while {2} to {11} fill the SET list; every setting is rewritten in one statement.
      command.CommandText = string.Format("UPDATE [{0}] "
                                          + "SET Enabled = '{2}', "
                                              + "WindowType = '{3}', "
                                              + "RequestedField = '{4}', "

                                              + "Selection = '{5}', "
                                              + "ImmediateSearch = '{6}', "
                                              + "DefaultView = '{7}', "
                                              + "DefaultSorting = '{8}', "
                                              + "DefaultTypeSorting = '{9}', "
                                              + "DefaultSearchKeyboard = '{10}', "
                                              + "CustomTextHeader = '{11}' "

                                              + "WHERE Instance = '{1}'"
                                          , TableName
                                          , Utility.GetValue(item.Instance)
                                          , Utility.GetValue(item.Enabled)
                                          , Utility.GetValue(item.WindowType)
                                          , Utility.GetValue(item.RequestedField)

                                          , Utility.GetValue(item.Selection)
                                          , Utility.GetValue(item.ImmediateSearch)
                                          , Utility.GetValue(item.DefaultView)
                                          , Utility.GetValue(item.DefaultSorting)
                                          , Utility.GetValue(item.DefaultTypeSorting)
                                          , Utility.GetValue(item.DefaultSearchKeyboard)
                                          , Utility.GetValue(item.CustomTextHeader));
      return command.ExecuteNonQuery();
    }

    protected override T GetItem(IDataReader reader)
    {
      T item = CreateItem();

      // Values pass through the property setters, so a stored string longer than its limit raises
      // ArgumentException here.
      item.Instance = GetStringField(reader["Instance"]);
      item.Enabled = GetBoolField(reader["Enabled"]);
      item.WindowType = GetStringField(reader["WindowType"]);
      item.RequestedField = GetBoolField(reader["RequestedField"]);

      item.Selection = GetStringField(reader["Selection"]);
      item.ImmediateSearch = GetBoolField(reader["ImmediateSearch"]);
      item.DefaultView = GetStringField(reader["DefaultView"]);
      item.DefaultSorting = GetStringField(reader["DefaultSorting"]);
      item.DefaultTypeSorting = GetStringField(reader["DefaultTypeSorting"]);
      item.DefaultSearchKeyboard = GetStringField(reader["DefaultSearchKeyboard"]);
      item.CustomTextHeader = GetStringField(reader["CustomTextHeader"]);

      return item;
    }

    /// <summary>
    /// Returns 0 without inspecting the existing table.
    /// </summary>
    protected override int CheckTable(IDbCommand command)
    {
      return 0;
    }

    protected override int CreateTable(IDbCommand command)
    {
      if (command == null) return 0;
      // Column sizes equal the Max_Length constants in CodeDescImgCfg, e.g. Selection NVARCHAR(10)
      // and DefaultTypeSorting NVARCHAR(5). Only Instance and Enabled are NOT NULL, so the other
      // columns may come back empty, and the manager's Configuration fills several of them with
      // defaults.
      command.CommandText = string.Format("CREATE TABLE [{0}] ("
                                              + "Instance NVARCHAR(20) PRIMARY KEY NOT NULL, "
                                              + "Enabled BIT NOT NULL, "
                                              + "WindowType NVARCHAR(20), "
                                              + "RequestedField BIT, "

                                              + "Selection NVARCHAR(10), "
                                              + "ImmediateSearch BIT, "
                                              + "DefaultView NVARCHAR(20), "
                                              + "DefaultSorting NVARCHAR(20), "
                                              + "DefaultTypeSorting NVARCHAR(5), "
                                              + "DefaultSearchKeyboard NVARCHAR(15), "
                                              + "CustomTextHeader NVARCHAR(20))"
                                            , TableName);
      return command.ExecuteNonQuery();
    }
  }
}
