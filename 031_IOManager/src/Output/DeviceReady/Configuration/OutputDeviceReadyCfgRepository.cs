/*
 * Maps device-ready entries to the OutputDeviceReady table, which holds an Instance key of up to
 * 20 characters and an optional OutputNumber of up to 5. Create and Update each check the output
 * number length, rebuild the passed command's text and parameters, and return the affected row
 * count. GetItem turns one reader row back into an entry. CreateTable and CheckTable override the
 * base repository's table setup.
 */
using System;
using DBLib;
using System.Data;
using Log;
using DBLib.DataManager;
using System.Windows.Forms;
using ManagedFramework.Utility;

namespace IO_Manager.Output.DeviceReady.Configuration
{
    public class OutputDeviceReadyCfgRepository : InstanceRepository<OutputDeviceReadyCfg>
    {
        // public //

        //------------------------------------------------------------------------
        // TableName
        //
        //------------------------------------------------------------------------
        public override string TableName
        {
            get
            {
                return "OutputDeviceReady";
            }
        }

        // internal //

        //------------------------------------------------------------------------
        // OutputDeviceReadyCfgRepository
        //      Konstruktor
        //------------------------------------------------------------------------
        internal OutputDeviceReadyCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        //------------------------------------------------------------------------
        // Create
        //
        //------------------------------------------------------------------------
        public override int Create(OutputDeviceReadyCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports zero affected rows.
            if (item == null)
                return 0;

            // Checked before any SQL is built, so an over-long number is rejected without touching
            // the database. A null number skips the check and is stored as NULL.
            if (item.OutputNumber != null && item.OutputNumber.Length > OutputDeviceReadyCfg.OutputNumber_Max_Length)
                throw new ArgumentException("Max length for OutputNumber is 5");

            command.CommandText = "INSERT INTO [OutputDeviceReady] (Instance, OutputNumber) " +
                "VALUES (@Instance, @OutputNumber)";
            // Clearing drops any parameters left on the passed command, so only the two below are
            // bound.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);

            // Normally 1. A second entry with an existing Instance breaks the primary key, and the
            // database reports an error.
            return command.ExecuteNonQuery();

        }

        //------------------------------------------------------------------------
        // GetItem
        //
        //------------------------------------------------------------------------
        protected override OutputDeviceReadyCfg GetItem(IDataReader reader)
        {
            OutputDeviceReadyCfg item = new OutputDeviceReadyCfg();

            // Each column is tested for DBNull before the cast, so a NULL column leaves that
            // property unassigned on the new item.
            if (reader["Instance"] != DBNull.Value)
                item.Instance = (string)reader["Instance"];

            if (reader["OutputNumber"] != DBNull.Value)
                item.OutputNumber = (string)reader["OutputNumber"];

            return item;
        }

        //------------------------------------------------------------------------
        // Update
        //
        //------------------------------------------------------------------------
        public override int Update(OutputDeviceReadyCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputDeviceReadyCfg.OutputNumber_Max_Length)
                throw new ArgumentException("Max length for OutputNumber is 5");

            // Only OutputNumber changes, because Instance picks the row. An Instance with no
            // matching row updates nothing, and 0 is returned.
            command.CommandText = "UPDATE [OutputDeviceReady] SET OutputNumber = @OutputNumber " +
                "WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            // Added in the same order as the placeholders in the SQL, which matters for providers
            // that bind parameters by position.
            AddParameter(command, "@Instance", item.Instance);

            return command.ExecuteNonQuery();

        }

        //------------------------------------------------------------------------
        // CheckTable
        //
        //------------------------------------------------------------------------
        protected override int CheckTable(IDbCommand command)
        {
           // Reports 0 without looking at the table.
           return 0;
        }

        //------------------------------------------------------------------------
        // CreateTable
        //
        //------------------------------------------------------------------------
        protected override int CreateTable(IDbCommand command)
        {
            // Instance is the primary key, so each id is unique and at most 20 characters.
            // OutputNumber is nullable and at most 5.
            command.CommandText = "CREATE TABLE [OutputDeviceReady](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, OutputNumber NVARCHAR(5))";

            return command.ExecuteNonQuery();
        }

        // private //

        //------------------------------------------------------------------------
        // AddParameter
        //
        //------------------------------------------------------------------------
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // ADO.NET providers expect DBNull.Value, not null, to send SQL NULL, so null values
            // are swapped here.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

    }

}
