/*
 * Reads and writes the GeneralData table, which holds an Id, a Progressive number and an
 * ADRInputCode. Most statements are built by formatting values from Utility.GetValue into SQL text
 * and run on the caller's command, so they join whatever transaction that command carries.
 * CreateTable seeds the row with Id 1 that SetADRInputCode always targets.
 */
using System;
using System.Data;
using DBLib;

namespace DoubleWeighing.GeneralData
{
    using Utility = DBLib.Utility;

    internal class GeneralDataRepository : Repository<GeneralData>
    {
        #region properties

        public override string TableName
        {
            get { return "GeneralData"; }
        }

        #endregion

        #region constructor

        internal GeneralDataRepository(DispatcherConnection manager)
            : base(manager)
        { }

        #endregion

        #region From IRepository

        /// <summary>
        /// A NULL column leaves the matching property at the value GeneralData's constructor gives
        /// it.
        /// </summary>
        protected override GeneralData GetItem(IDataReader reader)
        {
            GeneralData item = new GeneralData();
            if (reader["Id"] != System.DBNull.Value)
                item.Id = GetIntField(reader["Id"]);
            if (reader["Progressive"] != System.DBNull.Value)
                item.Progressive = GetIntField(reader["Progressive"]);
            if (reader["ADRInputCode"] != System.DBNull.Value)
                item.ADRInputCode = GetIntField(reader["ADRInputCode"]);

            return item;
        }

        /// <summary>
        /// A null item gives 0 without touching the database; otherwise counts rows whose Id
        /// matches item.Id.
        /// </summary>
        public int Count(GeneralData item, IDbCommand command)
        {
            if (item == null)
                return 0;
            return Count(string.Format("WHERE Id = '{0}'", Utility.GetValue(item.Id)), command);
        }

        /// <summary>
        /// Returns the number of rows changed: 0 for a null item or an Id with no row; Id itself is
        /// never updated.
        /// </summary>
        public override int Update(GeneralData item, IDbCommand command)
        {
            if (item == null)
                return 0;
            command.CommandText = string.Format("UPDATE [{0}] SET Progressive = {1}, ADRInputCode = {2} WHERE Id = {3}",
                this.TableName,
                Utility.GetValue(item.Progressive), 
                Utility.GetValue(item.ADRInputCode), 
                Utility.GetValue(item.Id));
            return command.ExecuteNonQuery();
        }

        public override int Create(GeneralData item, IDbCommand command)
        {
            if (item == null)
                return 0;
            command.CommandText = string.Format("INSERT INTO [{0}] (Id, Progressive, ADRInputCode) " +
                                                " VALUES ({1}, {2}, {3})", this.TableName,
                Utility.GetValue(item.Id),
                Utility.GetValue(item.Progressive),
                Utility.GetValue(item.ADRInputCode));
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes the row whose Id matches; 0 for a null item.
        /// </summary>
        public override int Delete(GeneralData item, IDbCommand command)
        {
            if (item == null)
                return 0;
            return Delete(string.Format("WHERE Id = {0}", Utility.GetValue(item.Id)), command);
        }

        public override int? GetPosition(GeneralData item, string sortBy, bool ascending, string where, IDbCommand command)
        {
            return GetPosition("Id", Utility.GetValue(item.Id), sortBy, ascending, where, command);
        }

        public int SetADRInputCode(String code, IDbCommand command)
        {
            command.CommandText = string.Format("UPDATE [{0}] SET ADRInputCode = @code WHERE Id = 1", this.TableName);
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@code";
            parameter.Value = code != null ? (object)code : DBNull.Value;
            command.Parameters.Clear();
            command.Parameters.Add(parameter);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }
        #endregion

        /// <summary>
        /// Reports 0 without inspecting the table.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }
        protected override int CreateTable(IDbCommand command)
        {
            command.CommandText = string.Format("CREATE TABLE [{0}](Id INT PRIMARY KEY NOT NULL, Progressive INT, ADRInputCode INT)", TableName);
            int result = command.ExecuteNonQuery();
            // Looks up row 1 right after creation; when it is missing, a row with Id 1,
            // Progressive 1 and ADRInputCode 0 is inserted, so SetADRInputCode has a row to
            // update. The returned value is the CREATE TABLE result, not the insert's.
            GeneralData gd = Select("WHERE Id = 1", command);
            if (gd == null)
            {
                gd = new GeneralData();
                gd.Id = 1;
                gd.Progressive = 1;
                gd.ADRInputCode = 0;
                Create(gd, command);
            }
            return result;
        }
    }
}
