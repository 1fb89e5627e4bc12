/*
 * Reads and writes OutputScaleWorking records in a two-column table keyed by Instance. Create and
 * Update check the output number length, set SQL text and new parameters on the caller's command,
 * and return the affected-row count. GetItem rebuilds a record from one reader row, and
 * CreateTable defines the columns whose widths the record's limits follow.
 */
using System;
using DBLib;
using System.Data;
using DBLib.DataManager;

namespace IO_Manager.Output.ScaleWorking.Configuration
{
    public class OutputScaleWorkingCfgRepository : InstanceRepository<OutputScaleWorkingCfg>
    {
        /// <summary>
        /// Return nazev tabulky
        /// </summary>
        public override string TableName
        {
            get { return "OutputScaleWorking"; }
        }

        internal OutputScaleWorkingCfgRepository(DispatcherConnection manager) : base(manager) { }
        
        public override int Create(OutputScaleWorkingCfg item, IDbCommand command)
        {
            // A null item returns 0 affected rows instead of throwing an exception.
            if (item == null) return 0; // nemelo by se stat

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputScaleWorkingCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for OutputNumber is 5");
            }
            

            command.CommandText = @"INSERT INTO [OutputScaleWorking] (Instance, OutputNumber)  VALUES (@Instance, @OutputNumber)";
            // The command is passed in and may carry parameters from an earlier call, so they are
            // removed before the new ones are added.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            
			return command.ExecuteNonQuery();
        }

        protected override OutputScaleWorkingCfg GetItem(IDataReader reader)
        {
			OutputScaleWorkingCfg e = new OutputScaleWorkingCfg();

            // DBNull is checked first because casting it to String throws. Values read back still
            // go through the record's length-checking setters.
            if (reader["Instance"] != DBNull.Value)
            {
                e.Instance = (String)reader["Instance"];
            }
            if (reader["OutputNumber"] != DBNull.Value)
            {
                e.OutputNumber = (String)reader["OutputNumber"];
            }

            return e;
        }

        public override int Update(OutputScaleWorkingCfg item, IDbCommand command)
        {
            if (item == null) return 0; // nemelo by se stat

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputScaleWorkingCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for OutputNumber is 5");
            }

            // Only OutputNumber is updated. A missing Instance makes the statement match nothing
            // and return 0.
            command.CommandText = @"UPDATE [OutputScaleWorking] SET OutputNumber = @OutputNumber WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            
			return command.ExecuteNonQuery();
        }

        private static void AddParameter(IDbCommand command, string name, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null is sent as DBNull.Value, which ADO.NET uses for SQL NULL.
            parameter.Value = value != null ? (object)value : DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Check existenci tabulky
        /// </summary>
        /// <returns>0 - pokud NE | 1 - je</returns>
        protected override int CheckTable(IDbCommand command)
        {            
            // Returns 0 without running a query. The contract above reads 0 as the table not being
            // present.
            return 0;                      
        }

		/// <summary>
        /// Vytvoreni tabulky
        /// </summary>
        /// <returns></returns>
        protected override int CreateTable(IDbCommand command)
        {            
            // The widths 20 and 5 match Instance_Max_Length and OutputNumber_Max_Length.
            command.CommandText = "CREATE TABLE [OutputScaleWorking](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, OutputNumber NVARCHAR(5))";                           
            return command.ExecuteNonQuery();            
        }    

    }
}
