/*
 * Stores QUALETRO weighing links in the QUALETROWeighing table, one row per RecallCode together
 * with its Id, on top of the generic Repository base. Update and Delete find rows by RecallCode,
 * which CreateTable makes the primary key, so Update can change only Id. Create, Update and Delete
 * use a caller-supplied command, clear its parameters before and after use, and return the
 * affected-row count, or 0 when the item or command is null. CheckCompatibility copies rows over
 * from the older QUALETRO_Weighing table, and GetIdList reads back all stored Ids.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DBLib;

namespace DoubleWeighingCatalogue.QUALETRO
{
public class QUALETROWeighingRepository : Repository<QUALETROWeighing>
{
    public override string TableName { get { return "QUALETROWeighing"; } }

    internal QUALETROWeighingRepository(DispatcherConnection manager)
        : base(manager)
    { 
    }

    #region public override

    public override int Create(QUALETROWeighing item, IDbCommand command)
    {
        if (item == null || command == null)
            return 0;

        // Clearing first drops parameters left from an earlier use of the shared command; clearing
        // again afterwards hands it back empty for the next call.
        command.Parameters.Clear();
        command.CommandText = "INSERT INTO [QUALETROWeighing] (Id, RecallCode) VALUES (@Id, @RecallCode)";
        addParameter(command, "@Id", item.Id);
        addParameter(command, "@RecallCode", item.RecallCode);

        Int32 ris = command.ExecuteNonQuery();
        command.Parameters.Clear();
        return ris;
    }

    public override int Delete(QUALETROWeighing item, IDbCommand command)
    {
        if (item == null || command == null)
            return 0;

        command.Parameters.Clear();
        // Id plays no part in the match; the row is found by its RecallCode key alone.
        command.CommandText = "DELETE FROM [QUALETROWeighing] WHERE RecallCode = @RecallCode";
        addParameter(command, "@RecallCode", item.RecallCode);

        Int32 ris = command.ExecuteNonQuery();
        command.Parameters.Clear();
        return ris;
    }

    protected override QUALETROWeighing GetItem(IDataReader reader)
    {
        QUALETROWeighing item = new QUALETROWeighing();
        // A DBNull column leaves that field as a freshly constructed QUALETROWeighing has it.
        if (reader["Id"] != DBNull.Value)
            item.Id = GetIntField(reader["Id"]);
        if (reader["RecallCode"] != DBNull.Value)
            item.RecallCode = (String) reader["RecallCode"];
        return item;
    }

    public override int? GetPosition(QUALETROWeighing item, string sortBy, bool ascending, string where, IDbCommand command)
    {
        if (item == null || command == null)
            return 0;

        // Delegates to the base lookup, with RecallCode as the key column and the item's code,
        // passed through DBLib.Utility.GetValue, as the value to find.
        return GetPosition("RecallCode", DBLib.Utility.GetValue(item.RecallCode), sortBy, ascending, where, command);
    }

    public override int Update(QUALETROWeighing item, IDbCommand command)
    {
        if (item == null || command == null)
            return 0;
        command.Parameters.Clear();
        // Only Id is rewritten; moving a record to another RecallCode takes a Delete followed by a
        // Create, since RecallCode is the match key.
        command.CommandText =
            "UPDATE [QUALETROWeighing] SET " +
            "Id = @Id " +
            "WHERE RecallCode = @RecallCode";
        addParameter(command, "@Id", item.Id);
        addParameter(command, "@RecallCode", item.RecallCode);

        Int32 ris = command.ExecuteNonQuery();
        command.Parameters.Clear();
        return ris;
    }

    #endregion

    private static void addParameter(IDbCommand command, string name, object value)
    {
        IDbDataParameter parameter = command.CreateParameter();
        parameter.ParameterName = name;
        // A null value is sent as DBNull.Value so the database stores SQL NULL; ADO.NET treats a
        // parameter whose Value is null as not supplied.
        parameter.Value = value ?? DBNull.Value;
        command.Parameters.Add(parameter);
    }

    internal List<int> GetIdList()
    {
        // The command comes from the connection manager and goes back to it in the finally block,
        // also when the query throws.
        IDbCommand command = pConnectionManager.CreateCommand();
        try
        {
            return GetIdList(command);
        }
        finally
        {
            pConnectionManager.Close(command);
        }
    }

    public List<int> GetIdList(IDbCommand command)
    {
        if (command == null)
            return null;
        List<int> list = new List<int>();
        command.CommandText = "SELECT Id FROM QUALETROWeighing";
        using (IDataReader reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                int value = (int)GetIntField(reader["Id"]);
                list.Add(value);
            }
        }
        // An empty table yields null rather than an empty list, so callers must handle null both
        // for a missing command and for no rows.
        if (list.Count == 0)
            return null;
        return list;
    }

    internal void CheckCompatibility(IDbCommand command)
    {
        if (command == null)
            return;

        // Reads the old QUALETRO_Weighing table and copies each row into QUALETROWeighing. A
        // duplicate RecallCode breaks the primary key and makes the insert throw.
        command.CommandText = "SELECT Id, RecallCode FROM QUALETRO_Weighing";

        List<QUALETROWeighing> items = new List<QUALETROWeighing>();
        using (IDataReader reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                QUALETROWeighing item = new QUALETROWeighing();
                item.Id = GetIntField(reader["Id"]);
                item.RecallCode = (String)reader["RecallCode"];

                items.Add(item);
            }
        }

        // Create reuses the command once the reader is closed; Create clears its
        // parameters and replaces its text.
        foreach (QUALETROWeighing copy in items)
            Create(copy, command);
    }

    protected override int CheckTable(IDbCommand command)
    {
        // Reports 0 without running any query against the table.
        return 0;
    }

    protected override int CreateTable(IDbCommand command)
    {
        if (command == null)
            return 0;
        int result = 0;
        // Example: if RecallCode_Max_Length were 20, the statement would declare RecallCode
        // NVARCHAR(20), so the key column's width follows the weighing catalogue's limit.
        command.CommandText = string.Format
            ("CREATE TABLE [QUALETROWeighing]" +
             "(RecallCode NVARCHAR({0}) PRIMARY KEY NOT NULL, Id INT)",
             DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.RecallCode_Max_Length);
        result += command.ExecuteNonQuery();


        return result;
    }
}
}
