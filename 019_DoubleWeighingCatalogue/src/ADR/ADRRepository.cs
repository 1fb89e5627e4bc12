/*
 * Stores ADR entries, each an Id and a RecallCode, in the "ADR" table through the shared
 * Repository base. RecallCode is the primary key and identifies rows for update, delete and
 * position lookups. A null item or command returns 0 instead of touching the database.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;

namespace DoubleWeighingCatalogue.ADR {
	public class ADRRepository : Repository<ADR> {
		#region Properties
		public override string TableName {
			get { return "ADR"; }
		}
		#endregion

		#region C'Tor
		public ADRRepository(DispatcherConnection manager) : base(manager) {
			//nothing to do
		}
		#endregion
		#region Repository
		public override int Create(ADR item, IDbCommand command) {
			if ((item == null) || (command == null))
				return 0;
			// The command may be reused, so old parameters are cleared before the new ones are
			// bound.
			command.Parameters.Clear();
			command.CommandText = "INSERT INTO [ADR] (Id, RecallCode) VALUES (@Id, @RecallCode)";
			AddParameter(command, "@Id", (object)item.Id);
			AddParameter(command, "@RecallCode", (object)item.RecallCode);
			return command.ExecuteNonQuery();
		}

		public override int Delete(ADR item, IDbCommand command) {
			if ((item == null) || (command == null))
				return 0;
			// Doubles single quotes so the code fits inside the quoted literal, e.g. AB'1 becomes
			// AB''1; a null RecallCode formats as an empty string, giving WHERE RecallCode = ''.
			// The passed command is not used here.
			return Delete(String.Format("WHERE RecallCode = '{0}'", item.RecallCode == null ? null : item.RecallCode.Replace("'", "''")));
		}

		protected override ADR GetItem(IDataReader reader) {
			var result = new ADR();
			if (reader["Id"] != DBNull.Value) {
				result.Id = GetIntField(reader["Id"]);
			}
			if (reader["RecallCode"] != DBNull.Value) {
				result.RecallCode = (String)reader["RecallCode"];
			}
			return result;
		}

		/// <summary>
		/// Returns 0, not null, for a null item or command; otherwise the row is located by its
		/// RecallCode.
		/// </summary>
		public override int? GetPosition(ADR item, String sortBy, Boolean ascending, String where, IDbCommand command) {
			if ((item == null) || (command == null))
				return 0;
			return GetPosition("RecallCode", Utility.GetValue(item.RecallCode), sortBy, ascending, where, command);
		}

		public override int Update(ADR item, IDbCommand command) {
			if ((item == null) || (command == null))
				return 0;
			command.Parameters.Clear();
			// Only Id is changed; RecallCode selects the row, so an unknown code affects 0 rows.
			command.CommandText = "UPDATE [ADR] SET Id = @Id WHERE RecallCode = @RecallCode";
			AddParameter(command, "@Id", (object)item.Id);
			AddParameter(command, "@RecallCode", (object)item.RecallCode);
			return command.ExecuteNonQuery();
		}

		protected override Int32 CheckTable(IDbCommand command) {
			// Returns 0 without inspecting the table.
			return 0;
		}

		protected override Int32 CreateTable(IDbCommand command) {
			if (command == null)
				return 0;
			// The RecallCode column width comes from RecallCode_Max_Length, so codes longer than
			// that setting do not fit the column.
			command.CommandText = String.Format("CREATE TABLE [ADR](RecallCode NVARCHAR({0}) PRIMARY KEY NOT NULL, Id INT)", Weighing.WeighingDbManager.WeighingDbMgr.RecallCode_Max_Length);
			return command.ExecuteNonQuery();
		}
		#endregion

		private static void AddParameter(IDbCommand command, String name, Object value) {
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			// Maps null to DBNull.Value so a missing value is sent as SQL NULL.
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}
	}
}
