/*
 * Data layer for the DAC configuration. It holds three value/translation item types used as combo
 * box entries, a repository that reads and writes ConfigDAC rows keyed by slot, and the ConfigDAC
 * row object. Every repository command comes from EntityBase.CreateCommand with the repository's
 * Transaction: setting it enlists the calls, and leaving it null runs them on the shared
 * connection. Create inserts a row, while SelectBySlot and Update address one row by Slot. Create
 * and the ConfigDAC setters both enforce lengths of at most 1 character for Scale and 10 for
 * OutputType and WeightType.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;

using DBLib;

namespace DAC.DBStore.DAC_DB
{
	#region Fields
	/// <summary>
	/// Value is the string stored in the WeightType column and matched by the combo box's
	/// ValueMember; Translated is the text it displays. Default (NET) is what new rows receive.
	/// </summary>
	internal class WeightType
	{
		internal const string NET = "NET";
		internal const string GROSS = "GROSS";

  		string pValue;
		string pTranslation;

		public string Value
		{
			get { return pValue; }
			set { pValue = value; }
		}
		public string Translated
		{
			get { return pTranslation; }
			set { pTranslation = value; }
		}
		public static string Default
		{
			get { return NET; }
		}
		internal WeightType(string value, string translation)
		{
			pTranslation	= translation;
			pValue			= value;
		}
	
	}

	/// <summary>
	/// Same value/display pairing as WeightType; Default (CURRENT) is used for new rows, and
	/// "VOLTAGE", at 7 characters, fits the 10-character limit.
	/// </summary>
	internal class OutputType
	{
		internal const string CURRENT = "CURRENT";
		internal const string VOLTAGE = "VOLTAGE";

		string pValue;
		string pTranslation;
		
		public string Value
		{
			get { return pValue; }
			set { pValue = value; }
		}
		public string Translated
		{
			get { return pTranslation; }
			set { pTranslation = value; }
		}
		public static string Default
		{
			get { return CURRENT; }
		}
		internal OutputType(string value, string translation)
		{
			pTranslation	= translation;
			pValue			= value;
		}
	}


	/// <summary>
	/// The one-argument constructor uses a scale name as both stored value and display text; the
	/// two-argument one gives a fixed entry a localized label.
	/// </summary>
	internal class ScaleType
	{
		internal const string EMPTYSCALE = "";
		/// <summary>
		/// Any value written to ConfigDAC.Scale must be at most one character long, and both
		/// constants satisfy that.
		/// </summary>
		internal const string CURRENTSCALE = "X";

		string pValue;
		string pTranslation;
		
		public string Value
		{
			get { return pValue; }
			set { pValue = value; }
		}
		public string Translated
		{
			get { return pTranslation; }
			set { pTranslation = value; }
		}
	
		internal ScaleType(string value)
		{				
			pValue = pTranslation = value;
		}
	
		internal ScaleType(string value, string translation)
		{
			pTranslation	= translation;
			pValue			= value;
		}
	}
	#endregion

	#region Repository Methods

	public class ConfigDACRepository
	{

		/// <summary>
		/// Seeds slots 1 and 2 with the same defaults that DACPanel.Init uses for a missing row.
		/// </summary>
		internal void CreateDefaultInstance()
		{
			this.Create(1, false, string.Empty, OutputType.Default, WeightType.Default);
			this.Create(2, false, string.Empty, OutputType.Default, WeightType.Default);
		}
		/// <summary>
		/// Null means no transaction; CreateCommand then just leaves the command without one.
		/// </summary>
		public SQLiteTransaction Transaction {set; get;}
		
		/// <summary>
		/// Returns all data from ConfigDAC table.
		/// </summary>
		public List<ConfigDAC> ToList()
		{
			List<ConfigDAC> lConfigDAC = new List<ConfigDAC>();

			using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText =
					"SELECT * FROM ConfigDAC";

				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						ConfigDAC item = new ConfigDAC();
						// Null checks use column positions 0 to 4 while values are read by name,
						// so this assumes the column order Slot, Enabled, Scale, OutputType,
						// WeightType.
						item.Slot = (int)(reader.IsDBNull(0) ? null : reader["Slot"]);
						item.Enabled = (bool)(reader.IsDBNull(1) ? null : reader["Enabled"]);
						item.Scale = reader.IsDBNull(2) ? null : reader["Scale"] as string;
						item.OutputType = reader.IsDBNull(3) ? null : reader["OutputType"] as string;
						item.WeightType = reader.IsDBNull(4) ? null : reader["WeightType"] as string;
						lConfigDAC.Add(item);
					}
				}
			}
			
			// An empty table yields null rather than an empty list, so callers must test for null.
			if (lConfigDAC.Count <= 0) return null;
			return lConfigDAC;
		}

		public ConfigDAC SelectBySlot(int Slot)
		{
			List<ConfigDAC> lConfigDAC = new List<ConfigDAC>();

			using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText =
					"SELECT * FROM ConfigDAC "
					+ "WHERE Slot = @Slot"
					;
				command.Parameters.Add("@Slot", DbType.Int32);
				((DbParameter)command.Parameters["@Slot"]).Value = Slot;

				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					// Every matching row is collected but only the first is returned; no match
					// returns null, which DACPanel.Init uses to decide whether to create defaults.
					while (reader.Read())
					{
						ConfigDAC item = new ConfigDAC();
						// The helpers return nullable values; ?? turns a null Slot into 0 and a
						// null Enabled into false, while the string columns may stay null.
						item.Slot = Utility.GetIntField(reader["Slot"]) ?? 0;
						item.Enabled = Utility.GetBoolField(reader["Enabled"]) ?? false;
						item.Scale = Utility.GetStringField(reader["Scale"]);
						item.OutputType = Utility.GetStringField(reader["OutputType"]);
						item.WeightType = Utility.GetStringField(reader["WeightType"]);
						lConfigDAC.Add(item);
					}
				}
			}
			
			if (lConfigDAC.Count <= 0) return null;
			return lConfigDAC[0];
		}

		/// <summary>
		/// Create new row in ConfigDAC table.
		/// </summary>
		public void Create(int? Slot, bool? Enabled, string Scale, string OutputType, string WeightType)
		{
			#region check length of string fields
			// The lengths are checked before any database work. Scale "AB" (2 characters) throws
			// ArgumentException, while a null value skips the check and is stored as NULL.
			if (Scale != null)
			{
				if (Scale.Length > 1)
				throw new ArgumentException("Max length for Scale is 1");
			}
			if (OutputType != null)
			{
				if (OutputType.Length > 10)
				throw new ArgumentException("Max length for OutputType is 10");
			}
			if (WeightType != null)
			{
				if (WeightType.Length > 10)
				throw new ArgumentException("Max length for WeightType is 10");
			}
			#endregion

			using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText =
					"INSERT INTO [ConfigDAC] (Slot, Enabled, Scale, OutputType, WeightType) "
					+ " VALUES (@Slot, @Enabled, @Scale, @OutputType, @WeightType)"
				    ;

				command.Parameters.Add("@Slot", DbType.Int32);
				((DbParameter)command.Parameters["@Slot"]).Value = (Slot.HasValue ? (object)Slot : DBNull.Value);

				command.Parameters.Add("@Enabled", DbType.Boolean);
				((DbParameter)command.Parameters["@Enabled"]).Value = (Enabled.HasValue ? (object)Enabled : DBNull.Value); 

				command.Parameters.Add("@Scale", DbType.String);
				((DbParameter)command.Parameters["@Scale"]).Value = (Scale == null ? DBNull.Value : (object)Scale);

				command.Parameters.Add("@OutputType", DbType.String);
				((DbParameter)command.Parameters["@OutputType"]).Value = (OutputType == null ? DBNull.Value : (object)OutputType);

				command.Parameters.Add("@WeightType", DbType.String);
				((DbParameter)command.Parameters["@WeightType"]).Value = (WeightType == null ? DBNull.Value : (object)WeightType);

				  
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Update row from ConfigDAC table according to Slot.
		/// </summary>
		public void Update(ConfigDAC item)
		{
			// Slot appears only in the WHERE clause and is never changed. If no row has that slot,
			// zero rows are affected and nothing is raised here. No length checks run because the
			// ConfigDAC setters already apply them.
			using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText =
				    "UPDATE [ConfigDAC] SET Enabled = @Enabled, Scale = @Scale, OutputType = @OutputType, WeightType = @WeightType WHERE Slot = @Slot";
					
				command.Parameters.Add("@Slot", DbType.Int32);
				((DbParameter)command.Parameters["@Slot"]).Value = item.Slot;

				command.Parameters.Add("@Enabled", DbType.Boolean);
				((DbParameter)command.Parameters["@Enabled"]).Value = item.Enabled;

				command.Parameters.Add("@Scale", DbType.String);
				((DbParameter)command.Parameters["@Scale"]).Value = (item.Scale == null ? DBNull.Value : (object)item.Scale);

				command.Parameters.Add("@OutputType", DbType.String);
				((DbParameter)command.Parameters["@OutputType"]).Value = (item.OutputType == null ? DBNull.Value : (object)item.OutputType);

				command.Parameters.Add("@WeightType", DbType.String);
				((DbParameter)command.Parameters["@WeightType"]).Value = (item.WeightType == null ? DBNull.Value : (object)item.WeightType);

				command.ExecuteNonQuery();
			}
		}
		
		/// <summary>
		/// Count amount of rows in ConfigDAC table.
		/// </summary>
		public int Count()
		{
			using (SQLiteCommand command = EntityBase.CreateCommand(Transaction))
			{
				command.CommandText =
					"SELECT COUNT(*) FROM ConfigDAC";

				// Convert rather than a cast, because the scalar comes back boxed as a wider
				// integer type and a direct (int) unbox would not accept it.
				return Convert.ToInt32(command.ExecuteScalar());
			}
		}
	}

	/// <summary>
	/// Represents a row from the ConfigDAC table.
	/// </summary>
	public class ConfigDAC
	{
		/// <summary>
		/// These limits are shared by the setters below and match the checks in
		/// ConfigDACRepository.Create.
		/// </summary>
		public const int Scale_Max_Length = 1;
		public const int OutputType_Max_Length = 10;
		public const int WeightType_Max_Length = 10;
		int _Slot;
		bool _Enabled;
		string _Scale;
		string _OutputType;
		string _WeightType;

		public int Slot
		{
			get { return _Slot; }
			set
			{
				_Slot = value;
			}
		}

		public bool Enabled
		{
			get { return _Enabled; }
			set
			{
				_Enabled = value;
			}
		}

		public string Scale
		{
			get { return _Scale; }
			set
			{
				_Scale = value;
				// A null value skips the check; "X" passes, and a two-character value throws
				// ArgumentException.
				if (_Scale != null)
				if (Scale.Length > Scale_Max_Length)
					throw new ArgumentException("Max length for Scale is 1");
			}
		}


		public string OutputType
		{
		
			get { return _OutputType; }
		
			set
			{
				_OutputType = value;
				if (_OutputType != null)
					if (this.OutputType.Length > ConfigDAC.OutputType_Max_Length)
						throw new ArgumentException("Max length for OutputType is 10");
			}
		}

		public string WeightType
		{
		
			get { return _WeightType; }
		
			set
			{
				_WeightType = value;
				// "GROSS" (5 characters) and "NET" (3) both pass; anything over 10 characters
				// throws.
				if (_WeightType != null)
					if (this.WeightType.Length > ConfigDAC.WeightType_Max_Length)
						throw new ArgumentException("Max length for WeightType is 10");
			}
		}
	}
	#endregion
}
