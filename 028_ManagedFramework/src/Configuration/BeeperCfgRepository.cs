/*
 * Runs SELECT * FROM Framework on the caller's command and turns each row into a BeeperCfg. Only
 * the first row is returned, or null when there are no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ManagedFramework.Configuration {
	internal class BeeperCfg {
		public bool Enabled { get; set; }
	}

	class BeeperCfgRepository {

		private BeeperCfg GetItem(IDataReader reader) {
			BeeperCfg ret = new BeeperCfg();
			if (reader["Beeper"] != DBNull.Value) {
				// A DBNull Beeper leaves Enabled false. bool.Parse accepts only True or False
				// text, in any case.
				ret.Enabled = bool.Parse(reader["Beeper"].ToString());
			}

			return ret;
		}

		public BeeperCfg Select(IDbCommand command) {
			List<BeeperCfg> ret = new List<BeeperCfg>();
			command.CommandText = "SELECT * FROM Framework";
			using (IDataReader reader = command.ExecuteReader()) {
				while (reader.Read()) {
					ret.Add(GetItem(reader));
				}
			}
			if (ret != null && ret.Count > 0) {
				return ret[0];
			} else {
				return null;
			}
		}

	}
}
