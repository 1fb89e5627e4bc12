/*
 * Singleton view over the rows of the "CbSetpoint.Setpoint" configuration component. It tracks a
 * current setpoint together with its row index, pages rows into Setpoint objects, and saves a
 * threshold through an application command. Row data is read fresh from ConfigurationManager on
 * each access, so Count, Rows and CurrentRow reflect the component's current table.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using ManagedFramework.ConfigurationSystem;
using System.Data;
using ManagedFramework.Protocol;

namespace ManagedFramework.Device.Setpoint {

	public class SetpointManager {
		private const string pComponentName = "CbSetpoint.Setpoint";
		private const string pInstance = "Instance";
		public const string LayoutName = "Setpoint.xml";

		private static readonly SetpointManager instance;
		private static object pSyncObject;
		private Setpoint pCurrent;

		/// <summary>
		/// Index of the current setpoint's row; null when no setpoint is current.
		/// </summary>
		private int? pPosition;

		static SetpointManager() {
			instance = new SetpointManager();
			pSyncObject = new object();
    }

		public static SetpointManager Instance {
			get {
				lock (pSyncObject) {
					return instance;
				}
			}
		}

		private SetpointManager() { }

		public int Count { get { return ConfigurationManager.Instance.GetComponent(pComponentName).Rows.Count; } }

		public Setpoint Current {
			get { return pCurrent; }
			// Looks up the row whose "Instance" column matches the setpoint. The index is assigned
			// only on a match, and with duplicate instances the last matching row wins.
			set {
				pCurrent = value;
				if (pCurrent == null) {
					pPosition = null;
					return;
				}
				DataRowCollection cConfigurationRows = ConfigurationManager.Instance.GetComponent(pComponentName).Rows;
				for (int i = 0; i < cConfigurationRows.Count; i++) {
					if (Convert.ToString(cConfigurationRows[i][pInstance]) == pCurrent.Instance)
						pPosition = i;
				}
			}
		}

		public int? Position { get { return pPosition; } }

		/// <summary>
		/// Pages rows from startIndex and stops at itemNumber items or the end of the table. For
		/// example, startIndex 10 and itemNumber 5 over 12 rows returns rows 10 and 11.
		/// </summary>
		public ICollection Load(int startIndex, int itemNumber) {
			List<Setpoint> loadList = new List<Setpoint>(itemNumber);
			DataRowCollection cConfigurationRows = ConfigurationManager.Instance.GetComponent(pComponentName).Rows;
			for (int i = 0, j = startIndex; i < itemNumber && j < cConfigurationRows.Count; i++, j++) {
				loadList.Add(new Setpoint(cConfigurationRows[j]));
			}
			return loadList;
		}

		/// <summary>
		/// Reads the row at Position from the current table, or returns null when no position is
		/// set.
		/// </summary>
		public DataRow CurrentRow {
			get {
				if (Position.HasValue) {
					return ConfigurationManager.Instance.GetComponent(pComponentName).Rows[Position.Value];
				}
				return null;
			}
		}

		/// <summary>
		/// Copies the rows into a new array, so callers get a fixed snapshot of the collection.
		/// </summary>
		public DataRow[] Rows {
			get {
				DataRowCollection cConfigurationRows = ConfigurationManager.Instance.GetComponent(pComponentName).Rows;
				DataRow[] rows = new DataRow[cConfigurationRows.Count];
				for (int i = 0; i < rows.Length; i++) {
					rows[i] = cConfigurationRows[i];
				}
				return rows;
			}
		}

		/// <summary>
		/// Sends the instance and threshold as two Param elements. An execution-error reply is
		/// thrown, logged and answered with RejectChanges and false. Only a successful reply
		/// reaches AcceptChanges.
		/// </summary>
		public bool Update(Setpoint item) {
			try {
				string param = "<Param Value=\"" + item.Instance + "\"/>" + "<Param Value=\"" + item.Threshold + " \"/>";
				string result = Sys.Application.Instance.Command("localhost", "UMF", "CbSetpoint.SaveSetpointThreshold", param);
				if (ReplyParser.Instance.Error(result) == ReplyParser.ErrorType.Execution) {
					throw new Exception(ReplyParser.Instance.GetData(result));
				}
			} catch (Exception ex) {
				Log.LogFile.ReportError(ex);
				item.RejectChanges();
				return false;
			}
			item.AcceptChanges();
			return true;
		}

	}
}
