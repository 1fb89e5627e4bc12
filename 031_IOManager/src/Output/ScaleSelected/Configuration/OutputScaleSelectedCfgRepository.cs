/*
 * Maps OutputScaleSelected configuration records to and from a database table keyed by Instance,
 * with three text columns. Create and Update check the two short fields against their maximum
 * lengths, put SQL text and newly built parameters on the command, and return the affected-row
 * count from ExecuteNonQuery. GetItem turns one reader row back into a record. The caller supplies
 * the command, and each call overwrites its text and parameters, so nothing set on it earlier
 * survives.
 */
using System;
using DBLib;
using System.Data;
using DBLib.DataManager;

namespace IO_Manager.Output.ScaleSelected.Configuration
{
    public class OutputScaleSelectedCfgRepository : InstanceRepository<OutputScaleSelectedCfg>
    {
        /// <summary>
        /// Return nazev tabulky
        /// </summary>
        public override string TableName
        {
            get { return "OutputScaleSelected"; }
        }

        internal OutputScaleSelectedCfgRepository(DispatcherConnection manager) : base(manager) { }
        
        /// <summary>
        /// A null item returns 0 affected rows instead of throwing. The length checks run before
        /// any SQL is set, so an over-long value leaves the command untouched.
        /// </summary>
        public override int Create(OutputScaleSelectedCfg item, IDbCommand command)
        {
            if (item == null) return 0; // nemelo by se stat

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputScaleSelectedCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for OutputNumber is 5");
            }
            
            if (item.ScaleAlias != null && item.ScaleAlias.Length > OutputScaleSelectedCfg.ScaleAlias_Max_Length)
            {
                throw new ArgumentException("Max length for ScaleAlias is 5");
            }
            

            command.CommandText = @"INSERT INTO [OutputScaleSelected] (Instance, OutputNumber, ScaleAlias)  VALUES (@Instance, @OutputNumber, @ScaleAlias)";
            // The command comes from outside and may still hold parameters from an earlier call.
            // Clearing them first stops the same names from being added twice.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
            
			return command.ExecuteNonQuery();

        }

        protected override OutputScaleSelectedCfg GetItem(IDataReader reader)
        {
			OutputScaleSelectedCfg e = new OutputScaleSelectedCfg();

            // Each column is tested for DBNull first because casting DBNull.Value to String
            // throws. A NULL column leaves the matching property unset.
            if (reader["Instance"] != DBNull.Value)
            {
                e.Instance = (String)reader["Instance"];
            }
            if (reader["OutputNumber"] != DBNull.Value)
            {
                e.OutputNumber = (String)reader["OutputNumber"];
            }
            if (reader["ScaleAlias"] != DBNull.Value)
            {
                e.ScaleAlias = (String)reader["ScaleAlias"];
            }

            return e;
        }

        public override int Update(OutputScaleSelectedCfg item, IDbCommand command)
        {
            if (item == null) return 0; // nemelo by se stat

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputScaleSelectedCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for OutputNumber is 5");
            }

            if (item.ScaleAlias != null && item.ScaleAlias.Length > OutputScaleSelectedCfg.ScaleAlias_Max_Length)
            {
                throw new ArgumentException("Max length for ScaleAlias is 5");
            }

            // Instance is only the WHERE key and is never changed here. If no row has that
            // Instance, the statement matches nothing and returns 0.
            command.CommandText = @"UPDATE [OutputScaleSelected] SET OutputNumber = @OutputNumber, ScaleAlias = @ScaleAlias WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
            
			return command.ExecuteNonQuery();
        }

        private static void AddParameter(IDbCommand command, string name, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null string becomes DBNull.Value, which is how ADO.NET sends SQL NULL.
            parameter.Value = value != null ? (object)value : DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Check existenci tabulky
        /// </summary>
        /// <returns>0 - pokud NE | 1 - je</returns>
        protected override int CheckTable(IDbCommand command)
        {            
            // Returns 0 without querying the database. By the contract above, 0 reports the table
            // as absent.
            return 0;                      
        }

		/// <summary>
        /// Vytvoreni tabulky
        /// </summary>
        /// <returns></returns>
        protected override int CreateTable(IDbCommand command)
        {            
            // The 5-character widths match the limits named in the length-check messages of Create
            // and Update.
            command.CommandText = "CREATE TABLE [OutputScaleSelected](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, OutputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))";                           
            return command.ExecuteNonQuery();            
        }    

    }
}
