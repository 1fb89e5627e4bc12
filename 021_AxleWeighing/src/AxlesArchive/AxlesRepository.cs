/*
 * Maps Axles objects to the AxlesArchive table through one generated column list, read and written
 * by reflection on properties of the same names. It builds its own parameterized INSERT, UPDATE
 * and DELETE statements, with one @parameter per column, and AddParameter turns null into DBNull.
 * CreateTable picks each column's type from its name prefix, and CheckTable changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DBLib;

namespace AxleWeighing.AxlesArchive
{
    /// <summary>
    /// Repository of the axles archive, table AxlesArchive: the database gives each row its Id; the
    /// other columns are the properties of Axles (ten axle slots and the direction).
    /// </summary>
    public class AxlesRepository : Repository<Axles>
    {
        /// <summary>
        /// Yields Axle1..Axle10, OverloadAxle1..OverloadAxle10, SpeedAxle1..SpeedAxle10,
        /// CondAxle1..CondAxle10, then Direction: 41 names. Each must be a property of Axles.
        /// </summary>
        private static readonly string[] Columns = new[] { "Axle", "OverloadAxle", "SpeedAxle", "CondAxle" }
            .SelectMany(name => Enumerable.Range(1, 10).Select(i => name + i)).Concat(new[] { "Direction" }).ToArray();

        /// <summary>
        /// Width CreateTable gives the Direction column.
        /// </summary>
        private const int Direction_Max_Length = 40;

        public AxlesRepository(DispatcherConnection connection)
            : base(connection)
        {
        }

        public override string TableName
        {
            get { return "AxlesArchive"; }
        }

        /// <summary>
        /// The highest Id, that of the last vehicle stored; null on an empty table.
        /// </summary>
        public int? GetLastId(IDbCommand command)
        {
            command.Parameters.Clear();
            command.CommandText = string.Format("SELECT MAX(Id) FROM [{0}]", TableName);
            return GetIntField(command.ExecuteScalar());
        }

        protected override Axles GetItem(IDataReader reader)
        {
            Axles item = new Axles();
            item.Id = GetIntField(reader["Id"]);
            foreach (string column in Columns)
            {
                PropertyInfo property = typeof(Axles).GetProperty(column);
                // Only bool? properties are read as booleans; every other column is read as a
                // string.
                property.SetValue(item, property.PropertyType == typeof(bool?) ? (object)GetBoolField(reader[column]) : GetStringField(reader[column]), null);
            }
            return item;
        }

        public override int Create(Axles item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            // Parameters are cleared first so that ones left on this command by an earlier
            // statement are not sent again.
            command.Parameters.Clear();
            // This yields INSERT INTO [AxlesArchive] ([Axle1], ..., [Direction]) VALUES (@Axle1,
            // ..., @Direction). Id is left to the identity column.
            command.CommandText = string.Format("INSERT INTO [{0}] ([{1}]) VALUES (@{2})", TableName, string.Join("], [", Columns), string.Join(", @", Columns));
            AddParameters(item, command);
            return command.ExecuteNonQuery();
        }

        public override int Update(Axles item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            command.Parameters.Clear();
            command.CommandText = string.Format("UPDATE [{0}] SET {1} WHERE Id = @Id", TableName, string.Join(", ", Columns.Select(c => string.Format("[{0}] = @{0}", c))));
            AddParameters(item, command);
            // @Id is added after the column parameters and appears only in the WHERE clause.
            AddParameter(command, "@Id", item.Id);
            return command.ExecuteNonQuery();
        }

        public override int Delete(Axles item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            command.Parameters.Clear();
            command.CommandText = string.Format("DELETE FROM [{0}] WHERE Id = @Id", TableName);
            AddParameter(command, "@Id", item.Id);
            return command.ExecuteNonQuery();
        }

        public override int? GetPosition(Axles item, string sortBy, bool ascending, string where, IDbCommand command)
        {
            return GetPosition("Id", Utility.GetValue(item.Id), sortBy, ascending, where, command);
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;
            List<string> columns = new List<string> { "Id INT IDENTITY(1,1) PRIMARY KEY NOT NULL" };
            foreach (string column in Columns)
                columns.Add(column + " " + (column.StartsWith("Overload") ? "BIT" : "NVARCHAR(" + (column.StartsWith("Speed") ? Axles.SpeedAxle_Max_Length
                    : column.StartsWith("Cond") ? Axles.CondAxle_Max_Length : column == "Direction" ? Direction_Max_Length : Axles.Axle_Max_Length) + ")"));
            command.CommandText = InfoSchema.Converter(command, string.Format("CREATE TABLE [{0}]({1})", TableName, string.Join(", ", columns)));
            return command.ExecuteNonQuery();
        }

        private static void AddParameters(Axles item, IDbCommand command)
        {
            foreach (string column in Columns)
                AddParameter(command, "@" + column, typeof(Axles).GetProperty(column).GetValue(item, null));
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null property becomes DBNull.Value, the value ADO.NET expects for SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }
}
