/*
 * Maps ScaleCfg objects to the Scale table: it creates the table, reads rows into objects and
 * writes them back with parameterised INSERT and UPDATE statements. Create and Update share one
 * parameter builder that clears, fills and converts nulls. Each clears the parameters again after
 * executing so the same command can be reused.
 */
using System;
using DBLib;
using System.Data;


namespace ScaleManager.Configuration
{
    public class ScaleCfgRepository : InstanceRepository<ScaleCfg>
    {
        public override string TableName
        {
            get { return "Scale"; }
        }
        internal ScaleCfgRepository(DispatcherConnection manager) : base(manager)
        { }

        public override int Create(ScaleCfg item, IDbCommand command)
        {
            // A null item or command does nothing and reports zero rows affected.
            if (item == null || command == null)
                return 0;

            // Repeats the setter's Visualization limit so that an oversized value throws before
            // the command runs.
            if (item.Visualization != null)
            {
                if (item.Visualization.Length > ScaleCfg.Visualization_Max_Length) throw new ArgumentException("Max length for Visualization is " + ScaleCfg.Visualization_Max_Length);
            }

            // Every ScaleCfg field is inserted, with unset nullable fields stored as NULL.
            command.CommandText = "INSERT INTO [Scale] (Instance, Visualization, CurrentScale, PowerOnScale, SelectionScale)" +
                                  "  VALUES (@Instance, @Visualization, @CurrentScale, @PowerOnScale, @SelectionScale)";
            AddItemParameters(item, command);

            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override ScaleCfg GetItem(IDataReader reader)
        {
            ScaleCfg ecc = new ScaleCfg();

            // Values pass through the property setters, so a stored value longer than a limit
            // throws here.
            ecc.Instance = GetStringField(reader["Instance"]);
            ecc.Visualization = GetStringField(reader["Visualization"]);
            ecc.CurrentScale = GetStringField(reader["CurrentScale"]);
            ecc.PowerOnScale = GetStringField(reader["PowerOnScale"]);
            ecc.SelectionScale = GetBoolField(reader["SelectionScale"]);
                    
            return ecc;
        }

        public override int Update(ScaleCfg item, IDbCommand command)
        {
            if (item == null || command == null)
                return 0;

            if (item.Visualization != null)
            {
                if (item.Visualization.Length > ScaleCfg.Visualization_Max_Length) throw new ArgumentException("Max length for Visualization is " + ScaleCfg.Visualization_Max_Length);
            }

            // Instance is only the WHERE key, so Update cannot rename a row; an instance with no
            // matching row updates nothing and returns 0.
            command.CommandText = "UPDATE [Scale] SET Visualization = @Visualization, CurrentScale = @CurrentScale, PowerOnScale = @PowerOnScale, SelectionScale = @SelectionScale WHERE Instance = @Instance";
            AddItemParameters(item, command);

            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        private static void AddItemParameters(ScaleCfg item, IDbCommand command)
        {
            // Cleared first so that parameters left from an earlier call are never duplicated.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@Visualization", item.Visualization);
            AddParameter(command, "@CurrentScale", item.CurrentScale);
            AddParameter(command, "@PowerOnScale", item.PowerOnScale);
            AddParameter(command, "@SelectionScale", item.SelectionScale);
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes DBNull.Value, which ADO.NET needs in order to send SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // Column sizes match the ScaleCfg length constants; Visualization is NOT NULL, so it
            // must be set before Create.
            command.CommandText = "CREATE TABLE [Scale](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                                    "Visualization NVARCHAR(20) NOT NULL, " +
                                    "CurrentScale NVARCHAR(1), PowerOnScale NVARCHAR(15), SelectionScale BIT)";
            return command.ExecuteNonQuery();
        }
    }
}
