/*
 * Maps rows of the SQLite table ConfigNetPrinter to ConfigNetPrinter objects and back, one command
 * per call. Every method builds its command through EntityBase.CreateCommand with whatever the
 * Transaction property holds at that moment, so set it before a group of calls that must share a
 * transaction. The two read methods fill objects column by column and return null rather than an
 * empty list. Create checks three string lengths before inserting. Update and Delete find rows by
 * Instance with the SQL IS operator, so a null Instance is a usable key.
 */
using System;
using System.Collections.Generic;
using AdvUIControls;
using Renvaren.Controls.AdvancedList;
using Renvaren.Controls.BarCode;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.OutlookControls;
using AdvUIDataManager;
using System.Data.SQLite;

namespace PluginSyneRia.DBStore.PluginSyneRia
{
	public class ConfigNetPrinterRepository
	{

		/// <summary>
		/// Read afresh by every method when its command is created, so changing it between calls
		/// moves later calls onto the new transaction.
		/// </summary>
		public SQLiteTransaction Transaction
		{
			get;
			set;
		}

		/// <summary>
		/// Returns every row in whatever order SQLite yields them; an empty table gives null, so
		/// callers must test for null before using Count or iterating.
		/// </summary>
		public List<ConfigNetPrinter> ToList()
		{
		    List<ConfigNetPrinter> list = new List<ConfigNetPrinter>();
							
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				command.CommandText = "SELECT * FROM ConfigNetPrinter";
				
					using (SQLiteDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							ConfigNetPrinter item = new ConfigNetPrinter();
							// Nulls are tested by ordinal 0 to 5 but values are read by column
							// name, so this relies on SELECT * returning Instance, param_IP,
							// param_Driver, param_Color, param_Port, param_PrintDriver in that
							// order; a reordered table would test the wrong column.
							item.Instance = (reader.IsDBNull(0) ? null : reader["Instance"] as System.String);
							item.param_IP = (reader.IsDBNull(1) ? null : reader["param_IP"] as System.String);
							item.param_Driver = (reader.IsDBNull(2) ? null : reader["param_Driver"] as System.String);
							item.param_Color = (reader.IsDBNull(3) ? null : reader["param_Color"] as System.String);
							// The cast unboxes directly, so the reader must hand back a boxed
							// Int32 here; any other boxed numeric type throws
							// InvalidCastException.
							item.param_Port = (reader.IsDBNull(4) ? (int?)null : (int?)reader["param_Port"]);
							item.param_PrintDriver = (reader.IsDBNull(5) ? null : reader["param_PrintDriver"] as System.String);
							list.Add(item);
						}
					}
				
				// Table doesn't have any relations
			}

			if (list.Count > 0)
			   return list;
			else
			   return null;
		}

		/// <summary>
		/// Returns all rows with the given Instance, or null when none match. A null argument needs
		/// its own IS NULL query because "Instance = NULL" never matches in SQL; for example,
		/// SelectByInstance(null) returns the rows stored without an Instance.
		/// </summary>
		public List<ConfigNetPrinter> SelectByInstance(System.String Instance)
		{
		    List<ConfigNetPrinter> list = new List<ConfigNetPrinter>();
							
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				if (Instance == null)
				command.CommandText = "SELECT * FROM ConfigNetPrinter WHERE Instance IS NULL";
				else
				{
					command.CommandText = "SELECT * FROM ConfigNetPrinter WHERE Instance=@Instance";
					command.Parameters.Add("@Instance", System.Data.DbType.String);
					command.Parameters["@Instance"].Value = (Instance == null ? DBNull.Value : (object)Instance);
				}
				
					using (SQLiteDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							ConfigNetPrinter item = new ConfigNetPrinter();
							item.Instance = (reader.IsDBNull(0) ? null : reader["Instance"] as System.String);
							item.param_IP = (reader.IsDBNull(1) ? null : reader["param_IP"] as System.String);
							item.param_Driver = (reader.IsDBNull(2) ? null : reader["param_Driver"] as System.String);
							item.param_Color = (reader.IsDBNull(3) ? null : reader["param_Color"] as System.String);
							item.param_Port = (reader.IsDBNull(4) ? (int?)null : (int?)reader["param_Port"]);
							item.param_PrintDriver = (reader.IsDBNull(5) ? null : reader["param_PrintDriver"] as System.String);
							list.Add(item);
						}
					}
				
				// Table doesn't have any relations
			}

			if (list.Count > 0)
			   return list;
			else
			   return null;
		}

		/// <summary>
		/// Inserts one row and returns nothing. The checks use the limits ConfigNetPrinter defines,
		/// and they run before any command is built, so an over-long value throws ArgumentException
		/// and nothing is written. Instance and param_PrintDriver are not length-checked here.
		/// </summary>
		public void Create(System.String Instance, System.String param_IP, System.String param_Driver, System.String param_Color, Nullable<System.Int32> param_Port, System.String param_PrintDriver)
		{
		   if (param_IP != null && param_IP.Length > ConfigNetPrinter.param_IP_Max_Length) throw new ArgumentException("Max length for param_IP is 15");
		   if (param_Driver != null && param_Driver.Length > ConfigNetPrinter.param_Driver_Max_Length) throw new ArgumentException("Max length for param_Driver is 50");
		   if (param_Color != null && param_Color.Length > ConfigNetPrinter.param_Color_Max_Length) throw new ArgumentException("Max length for param_Color is 50");

			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				command.CommandText = "INSERT INTO [ConfigNetPrinter] (Instance, param_IP, param_Driver, param_Color, param_Port, param_PrintDriver)  VALUES (@Instance, @param_IP, @param_Driver, @param_Color, @param_Port, @param_PrintDriver)"; 
				command.Parameters.Add("@Instance", System.Data.DbType.String);
				command.Parameters["@Instance"].Value = (Instance == null ? DBNull.Value : (object)Instance);
				command.Parameters.Add("@param_IP", System.Data.DbType.String);
				command.Parameters["@param_IP"].Value = (param_IP == null ? DBNull.Value : (object)param_IP);
			   command.Parameters.Add("@param_Driver", System.Data.DbType.String);
				command.Parameters["@param_Driver"].Value = (param_Driver == null ? DBNull.Value : (object)param_Driver);
			   command.Parameters.Add("@param_Color", System.Data.DbType.String);
				command.Parameters["@param_Color"].Value = (param_Color == null ? DBNull.Value : (object)param_Color);
				command.Parameters.Add("@param_Port", System.Data.DbType.Int32);
				// When HasValue is true, the nullable boxes to a plain Int32; when it is false,
				// DBNull is sent, so the column stores NULL.
				command.Parameters["@param_Port"].Value = (param_Port.HasValue ? param_Port : (object)DBNull.Value); 
				
			   command.Parameters.Add("@param_PrintDriver", System.Data.DbType.String);
				command.Parameters["@param_PrintDriver"].Value = (param_PrintDriver == null ? DBNull.Value : (object)param_PrintDriver);
				// Nothing here looks for an existing row with the same Instance before inserting.
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Deletes every row whose Instance equals the item's Instance; a null Instance deletes the
		/// row stored without one.
		/// </summary>
		public void Delete(ConfigNetPrinter item)
		{
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				command.CommandText = "DELETE FROM [ConfigNetPrinter] WHERE Instance IS @Instance";
				command.Parameters.Add("@Instance", System.Data.DbType.String);
				command.Parameters["@Instance"].Value = (item.Instance == null ? DBNull.Value : (object)item.Instance);
				command.ExecuteNonQuery();
			}			
		}

		/// <summary>
		/// Overwrites all five value columns of the rows matching item.Instance, so any field left
		/// null on the item is written as NULL. A null Instance matches the row stored without one,
		/// and nothing in the shown code checks how many rows changed.
		/// </summary>
		public void Update(ConfigNetPrinter item)
		{
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				// Instance appears only in WHERE, so Update cannot rename a row's key; to change
				// it, Delete the old row and Create a new one.
				command.CommandText = "UPDATE [ConfigNetPrinter] SET param_IP = @param_IP, param_Driver = @param_Driver, param_Color = @param_Color, param_Port = @param_Port, param_PrintDriver = @param_PrintDriver WHERE Instance IS @Instance";
				command.Parameters.Add("@Instance", System.Data.DbType.String);
				command.Parameters["@Instance"].Value = (item.Instance == null ? DBNull.Value : (object)item.Instance);
				command.Parameters.Add("@param_IP", System.Data.DbType.String);
				command.Parameters["@param_IP"].Value = (item.param_IP == null ? DBNull.Value : (object)item.param_IP);
				command.Parameters.Add("@param_Driver", System.Data.DbType.String);
				command.Parameters["@param_Driver"].Value = (item.param_Driver == null ? DBNull.Value : (object)item.param_Driver);
				command.Parameters.Add("@param_Color", System.Data.DbType.String);
				command.Parameters["@param_Color"].Value = (item.param_Color == null ? DBNull.Value : (object)item.param_Color);
				command.Parameters.Add("@param_Port", System.Data.DbType.Int32);
				command.Parameters["@param_Port"].Value = (item.param_Port.HasValue ? item.param_Port : (object)DBNull.Value); 
				
				command.Parameters.Add("@param_PrintDriver", System.Data.DbType.String);
				command.Parameters["@param_PrintDriver"].Value = (item.param_PrintDriver == null ? DBNull.Value : (object)item.param_PrintDriver);
				command.ExecuteNonQuery();
			}		
		}
	}
}
