/*
 * Reads and writes CardEncodingCfg records in the Cards table with parameterized SQL, one row per
 * Instance. Create inserts all ten columns, and Update rewrites every column except the key for
 * the row that matches Instance. GetItem builds a record from a reader row through the property
 * setters. CreateTable defines the table with column sizes taken from the record's length limits,
 * and CheckTable asks the schema helper to add the CreateIfMissing column.
 */
using Catalogue.Localization;

using JalroLor.GlobalString;

using DBLib;

using DBLib.DataManager;

using Renvaren.SmartGrid;

using Log;



using System;


using System.Configuration;



using System.Data;






namespace Catalogue.CardEncoding.Configuration

{
    public class CardEncodingCfgRepository : InstanceRepository<CardEncodingCfg>

    {

        public override string TableName { get { return "Cards"; } }



        /// <summary>
        /// Internal, so records are normally reached through the manager, which builds this
        /// repository in Init.
        /// </summary>
        internal CardEncodingCfgRepository(DispatcherConnection manager) : base(manager) { }



        private static void AddParameter(IDbCommand command, string name, object value)

        {

            IDbDataParameter parameter = command.CreateParameter();

            parameter.ParameterName = name;

            // ADO.NET treats a parameter whose Value is null as having no value, so null
            // properties are sent as DBNull.Value to store SQL NULL.
            parameter.Value = value ?? DBNull.Value;

            command.Parameters.Add(parameter);

        }



        public override int Create(CardEncodingCfg item, IDbCommand command)

        {

            // A null record inserts nothing and reports zero affected rows, without touching the
            // command.
            if (item == null) return 0;

            // Repeats the setter's limit, so for example a 51-character CodeType is rejected
            // before any SQL runs; Instance and LinkType are not checked again here.
            if (item.CodeType != null && item.CodeType.Length > CardEncodingCfg.CodeType_Max_Length)

            {

                throw new System.ArgumentException(

                        "Max length for CodeType is " + CardEncodingCfg.CodeType_Max_Length.ToString());

            }

            command.CommandText = string.Format("INSERT INTO {0} (Instance, CodeType, InitialCheckCode, NeutralRange, "

                + "NeutralFrom, Timeout, NeutralLength, AutoWeighing, CreateIfMissing, LinkType)"

                + " VALUES (@Instance, @CodeType, @InitialCheckCode, @NeutralRange, @NeutralFrom, @Timeout, @NeutralLength, @AutoWeighing, @CreateIfMissing, @LinkType)",

                DBLib.Utility.GetValue(TableName)

                );

            // The command may arrive still holding parameters from an earlier call; clearing them
            // avoids stale or duplicate names.
            command.Parameters.Clear();

            AddParameter(command, "@Instance", item.Instance);

            AddParameter(command, "@CodeType", item.CodeType);

            AddParameter(command, "@InitialCheckCode", item.InitialCheckCode);

            AddParameter(command, "@NeutralRange", item.NeutralRange);

            AddParameter(command, "@NeutralFrom", item.NeutralFrom);

            AddParameter(command, "@Timeout", item.Timeout);

            AddParameter(command, "@NeutralLength", item.NeutralLength);

            // AutoWeighing and CreateIfMissing are NOT NULL columns, so a record that leaves
            // either one null fails the insert.
            AddParameter(command, "@AutoWeighing", item.AutoWeighing);

            AddParameter(command, "@CreateIfMissing", item.CreateIfMissing);

            AddParameter(command, "@LinkType", item.LinkType);

            // Returns the affected row count, which is 1 on success; a duplicate Instance violates
            // the primary key and the provider throws.
            return command.ExecuteNonQuery();

        }



        protected override CardEncodingCfg GetItem(IDataReader reader)

        {

            // The object initializer goes through the property setters, so the length checks and
            // CheckPropertyChanged also run while loading.
            return new CardEncodingCfg()

            {

                Instance = GetStringField(reader["Instance"])

                          ,

                CodeType = GetStringField(reader["CodeType"])

                          ,

                InitialCheckCode = GetIntField(reader["InitialCheckCode"])

                          ,

                NeutralRange = GetBoolField(reader["NeutralRange"])

                          ,

                NeutralFrom = GetIntField(reader["NeutralFrom"])

                          ,

                Timeout = GetIntField(reader["Timeout"])

                          ,

                NeutralLength = GetIntField(reader["NeutralLength"])

                          ,

                AutoWeighing = GetBoolField(reader["AutoWeighing"])

                ,

                CreateIfMissing = GetBoolField(reader["CreateIfMissing"])

                          ,

                LinkType = GetStringField(reader["LinkType"])
              };
        }



        public override int Update(CardEncodingCfg item, IDbCommand command)

        {

            // Instance is used only in the WHERE clause, so a key cannot be renamed here; the
            // result is 0 when no row has that Instance.
            command.CommandText = string.Format("UPDATE {0} SET "

                + "CodeType = @CodeType, InitialCheckCode = @InitialCheckCode, NeutralRange = @NeutralRange, "

                + "NeutralFrom = @NeutralFrom, Timeout = @Timeout, NeutralLength = @NeutralLength, AutoWeighing = @AutoWeighing, CreateIfMissing = @CreateIfMissing, LinkType = @LinkType WHERE Instance = @Instance",

                DBLib.Utility.GetValue(TableName)

                );

            command.Parameters.Clear();

            AddParameter(command, "@CodeType", item.CodeType);

            AddParameter(command, "@InitialCheckCode", item.InitialCheckCode);

            AddParameter(command, "@NeutralRange", item.NeutralRange);

            AddParameter(command, "@NeutralFrom", item.NeutralFrom);

            AddParameter(command, "@Timeout", item.Timeout);

            AddParameter(command, "@NeutralLength", item.NeutralLength);

            AddParameter(command, "@AutoWeighing", item.AutoWeighing);

            AddParameter(command, "@CreateIfMissing", item.CreateIfMissing);

            AddParameter(command, "@LinkType", item.LinkType);

            AddParameter(command, "@Instance", item.Instance);

            return command.ExecuteNonQuery();

        }



        protected override int CheckTable(IDbCommand command)

        {

            // Returns 0 whatever the helper did, so callers cannot tell whether the column was
            // added.
            DBLib.InfoSchema.AddColumn(command, this.TableName, "CreateIfMissing", "BIT");

            return 0;

        }

        protected override int CreateTable(IDbCommand command)

        {

            // With the current limits this gives Instance NVARCHAR(50) PRIMARY KEY, CodeType
            // NVARCHAR(50) and LinkType NVARCHAR(20); the primary key allows only one row per
            // Instance.
            command.CommandText = string.Format("CREATE TABLE [{0}]" 

                + "(Instance NVARCHAR({1}) PRIMARY KEY NOT NULL, "

                + "CodeType NVARCHAR({2}), InitialCheckCode INT, NeutralRange BIT, "

                + "NeutralFrom INT, Timeout INT, NeutralLength INT, AutoWeighing BIT NOT NULL, "
                + "CreateIfMissing BIT NOT NULL, " 
                + "LinkType NVARCHAR({3}))",  DBLib.Utility.GetValue(TableName), CardEncodingCfg.Instance_Max_Length, CardEncodingCfg.CodeType_Max_Length, CardEncodingCfg.LinkType_Max_Length);

            return command.ExecuteNonQuery();

        }

    }

}
