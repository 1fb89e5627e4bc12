/*
 * Keeps one process-wide configuration store for the local node: a DataSet wrapped in a
 * ConfigurationNode, plus the ConfigComponent objects registered on it. Reads and writes are
 * routed by node and subsystem. The local managed subsystem uses commands registered in
 * CommandList, and every other pair goes through Application.Instance.Command. Component lookups
 * read tables of that DataSet by component name and then rows by key. Loading the native subsystem
 * commits the DataSet so later rollbacks return to it, and saving writes each modified subsystem
 * and then restarts plugins. Opening the configuration form stops all plugins, and closing it sets
 * them up again before the subscribed handlers run.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ManagedFramework.ConfigurationSystem.Graphics;
using ManagedFramework.Sys;
using ManagedFramework.Plugin;
using ManagedFramework.Sys.DataTypes;
using ManagedFramework.Command;
using ManagedFramework.Localization;
using ManagedFramework.Protocol;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace ManagedFramework.ConfigurationSystem
{
	/// <summary>
	/// Singleton Class used to manage all the configuration settings.<br/>
	/// Make all other UI-Elements talk to the right software-component
	/// </summary>
	public class ConfigurationManager
	{
		/// <summary>
		/// Subsystem codes compared against caller input; ConfigurationNode files a component under
		/// the managed map only when its Subsystem equals ManagedFrameworkSubsystem, and every
		/// other code goes to the native map.
		/// </summary>
		public const string ManagedFrameworkSubsystem = "MF";
		public const string NativeFrameworkSubsystem = "UMF";

		/// <summary>
		/// The static initializer runs the private constructor once, so registering the read and
		/// write commands in CommandList happens as a side effect of first touching this type.
		/// </summary>
		private static readonly ConfigurationManager instance = new ConfigurationManager();

		public static ConfigurationManager Instance { get { return instance; } }

		/// <summary>
		/// Holds the DataSet and the per-subsystem component maps that every lookup, save, commit
		/// and rollback below acts on.
		/// </summary>
		private ConfigurationNode pLocalNode;

		#region Events

		/// <summary>
		/// The backing delegate is changed only inside the synchronized add and remove accessors,
		/// which lock on this instance; OnConfigFormOpen reads it without that lock.
		/// </summary>
		private event EventHandler pOpenConfigForm;
		public event EventHandler OpenConfigForm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.pOpenConfigForm += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.pOpenConfigForm -= value; }
		}

		private event EventHandler pCloseConfigForm;
		public event EventHandler CloseConfigForm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.pCloseConfigForm += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.pCloseConfigForm -= value; }
		}

		#endregion

		private ConfigurationManager()
		{
			CommandList.Instance["ManagedFramework.ReadConf"] = new ReadCommand();
			CommandList.Instance["ManagedFramework.WriteConf"] = new WriteCommand();

			// ConfigurationNode also sets the DataSet's name to "localhost".
			this.pLocalNode = new ConfigurationNode("localhost", new DataSet());
			// Index table of components with one string column each for name, category, subsystem
			// and caption; GetComponents filters it by Category.
			DataTable tabella = new DataTable("Component");
			CbDataColumn colonna = new CbDataColumn();

			colonna.DataType = Type.GetType("System.String");
			colonna.ColumnName = "Component";
			colonna.AutoIncrement = false;
			colonna.Caption = "Name";
			colonna.ReadOnly = false;
			tabella.Columns.Add(colonna);

			colonna = new CbDataColumn();
			colonna.DataType = Type.GetType("System.String");
			colonna.ColumnName = "Category";
			colonna.AutoIncrement = false;
			colonna.Caption = "Name";
			colonna.ReadOnly = false;
			tabella.Columns.Add(colonna);

			colonna = new CbDataColumn();
			colonna.DataType = Type.GetType("System.String");
			colonna.ColumnName = "SubsystemName";
			colonna.AutoIncrement = false;
			colonna.Caption = "SubsystemName";
			colonna.ReadOnly = false;
			tabella.Columns.Add(colonna);

			colonna = new CbDataColumn();
			colonna.DataType = Type.GetType("System.String");
			colonna.ColumnName = "Caption";
			colonna.AutoIncrement = false;
			colonna.Caption = "Name";
			colonna.ReadOnly = false;
			colonna.Unique = false;
			tabella.Columns.Add(colonna);

			// Keying on Component makes the DataTable reject two rows with the same component name
			// and lets Rows.Find look a row up by that name.
			DataColumn[] k = new DataColumn[1];
			k[0] = tabella.Columns["Component"];
			tabella.PrimaryKey = k;
			pLocalNode.Data.Tables.Add(tabella);
		}

		public bool IsLocalConfigurationModified
		{
			// True when any registered component of either subsystem reports itself modified;
			// edits to the DataSet alone are not consulted here.
			get { return this.pLocalNode.IsModified; }
		}

		/// <summary>
		/// For example "MF" becomes "__MF.ALIAS"; ConfigurationNode.Configure skips the component
		/// with exactly that name.
		/// </summary>
		string BuildAliasTableName(string subsystem)
		{
			return "__" + subsystem + ".ALIAS";
		}

		#region Configuration

		/// <summary>
		/// UMF is saved and restarted on the device (and here, with the native framework stand-in), not
		/// on desktop Windows: there its changes are not saved here, but plugins are still restarted.
		/// </summary>
		void SaveAndRestart(bool umfHasChanges, bool mfHasChanges)
		{
			// On Win32NT, native changes are neither saved nor followed by a native restart, yet
			// they still trigger the plugin restart below.
			if (umfHasChanges)
				if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				{
					pLocalNode.Save(NativeFrameworkSubsystem);
					ManagedFramework.Utility.UMFManagement.Instance.UMFRestart();
				}
			if (mfHasChanges)
				pLocalNode.Save(ManagedFrameworkSubsystem);

			// Plugins restart once, after both saves, and only if at least one subsystem had
			// changes.
			if (umfHasChanges || mfHasChanges)
				PluginManager.Instance.RestartAll();
		}

		#region Load local configuration

		/// <summary>
		/// Only an error-free reply is parsed into dataSet; on a network or execution error the
		/// error is logged and dataSet is left untouched, and any other ErrorType value is ignored.
		/// </summary>
		void readConfiguration(string nodeName, string subsystem, string command, DataSet dataSet)
		{
			string configurationReply = ExecuteReadConfiguration(nodeName, subsystem, command);
			switch (ReplyParser.Instance.Error(configurationReply))
			{
				case ReplyParser.ErrorType.None:
					SchemaReader.ParseXMLConfiguration(configurationReply, subsystem, dataSet, false);
					break;
				case ReplyParser.ErrorType.Network:
					// For network failures the reply carries no useful text, so the message comes
					// from the connection client for that node and subsystem.
					Log.LogFile.StoreMessage("ConfigurationManager.ReadConfiguration " + ConnectionManager.Instance.GetClient(nodeName, subsystem).ErrorMessage, Log.DebugLVL.ERROR);
					break;
				case ReplyParser.ErrorType.Execution:
					Log.LogFile.StoreMessage("ConfigurationManager.ReadConfiguration " + ReplyParser.Instance.GetData(configurationReply), Log.DebugLVL.ERROR);
					break;
			}
		}

		private static string ExecuteReadConfiguration(string nodeName, string subsystem, string command)
		{
			// The local managed subsystem runs the registered read command directly and ignores
			// the command argument; every other node and subsystem pair is sent through
			// Application.Instance.Command.
			if (nodeName == "localhost" && subsystem == ManagedFrameworkSubsystem)
				return CommandList.Instance["ManagedFramework.ReadConf"].Execute("localhost");
			else
				return Application.Instance.Command(nodeName, subsystem, command);
		}

		#endregion

		#endregion

		public DataRow[] GetComponents(string category)
		{
			// Single quotes are doubled for the DataTable.Select expression, so O'Neil becomes
			// 'O''Neil'; a null category formats as empty and matches only rows whose Category is
			// an empty string.
			string escapedCategory = category == null ? null : category.Replace("'", "''");
			return this.pLocalNode.Data.Tables["Component"].Select(String.Format("{0} = '{1}'", "Category", escapedCategory));
		}

		#region Localnode

		internal void RollbackLocalConfiguration()
		{
			// RejectChanges restores every row to its state at the last DataCommit.
			this.pLocalNode.DataRollBack();
		}

		internal void LoadLocalUMF()
		{
			this.readConfiguration("localhost", NativeFrameworkSubsystem, "Core.READCONF", this.pLocalNode.Data);
			// Committing right after the load makes the loaded values the baseline that
			// RollbackLocalConfiguration returns to.
			this.pLocalNode.DataCommit();
		}

		internal void Configure()
		{
			// The node configures its single-instance components and saves the managed subsystem;
			// the commit then fixes the result as the new rollback baseline.
			pLocalNode.Configure();
			pLocalNode.DataCommit();
		}

		#endregion

		#region FormEvents

		public void OnConfigFormOpen()
		{
			// Plugins are stopped before subscribers run, and handlers receive null for both
			// sender and arguments.
			PluginManager.Instance.StopAll();
			if (pOpenConfigForm != null)
				pOpenConfigForm(null, null);
		}

		public void OnConfigFormClose()
		{
			// Plugins are set up again before the close handlers run.
			PluginManager.Instance.SetupAll();
			if (pCloseConfigForm != null)
				pCloseConfigForm(null, null);
		}

		#endregion

		public static void ShowNewForm()
		{
			// Modal dialog in NORMAL mode; it is disposed once ShowDialog returns.
			ConfigurationFormNew diag = new ConfigurationFormNew((int) ConfigurationFormEnum.NORMAL, true);
			diag.ShowDialog();
			diag.Dispose();
		}

		public static void ShowPrinterForm(string title)
		{
			// Same dialog in PRINTER mode, with a caller-supplied window title.
			ConfigurationFormNew diag = new ConfigurationFormNew((int)ConfigurationFormEnum.PRINTER, false);
			diag.SetWindowTitle(title);
			diag.ShowDialog();
			diag.Dispose();
		}

		#region Component and instance parameters

		internal void AddConfigComponent(ConfigComponent component)
		{
			this.pLocalNode.AddComponent(component);
		}		

		public DataTable GetComponent(string componentName)
		{			
			// The DataTableCollection indexer returns null when no table has that name.
			return this.pLocalNode.Data.Tables[componentName];
		}

		public List<string> GetInstanceNameList(string ComponentName)
		{
			// Instance is this same singleton, so this is equivalent to calling GetComponent
			// directly.
			DataTable componentTable = Instance.GetComponent(ComponentName);
			if (componentTable == null)
			{
				return new List<string>();
			}
			List<string> instanceNames = new List<string>();			
			foreach (DataRow row in componentTable.Rows)
			{
				// Each row must have an Instance column; a DBNull value yields an empty string.
				string instanceName = row["Instance"].ToString();
				instanceNames.Add(instanceName);
			}
			return instanceNames;
		}

		public object GetParameter(string componentName, string instanceName, string parameterName)
		{
			if (!this.pLocalNode.Data.Tables.Contains(componentName))
				return null;			

			// Rows.Find needs a primary key on the component table and returns null when no row
			// has that key.
			DataRow row = this.pLocalNode.Data.Tables[componentName].Rows.Find(instanceName);

			if (row == null)
			{
				return null;
			}
			// DBNull is mapped to null, so callers get null for a missing table, a missing row or
			// an empty value alike; a missing column still throws.
			if (row[parameterName] != DBNull.Value)
			{
				return row[parameterName];
			}
			else
				return null;
		}


		/// <summary>
		/// Reads the first row without any checks, so it throws when the table is missing or has no
		/// rows.
		/// </summary>
		public object GetParameter(string componentName, string parameterName)
		{
			return this.pLocalNode.Data.Tables[componentName].Rows[0][parameterName];
		}

        #endregion

        public void SaveLocalConfiguration()
        {
            // Each subsystem's flag comes from its own component map, so only the subsystems with
            // modified components are saved.
            this.SaveAndRestart(this.pLocalNode.IsUMFModified, this.pLocalNode.IsMFModified);
        }

		internal string SendWriteConf(string subsystem, 
									string nodeName, 
									string tmpCommandData)
		{
			string resultCommand = null;
			// The local managed subsystem runs the registered write command with the payload
			// wrapped in Data and Configuration elements, and its reply is returned without any
			// error check.
			if (nodeName == "localhost" && subsystem == ManagedFrameworkSubsystem)
			{
				return ((IParameterCommand<string>)CommandList.Instance["ManagedFramework.WriteConf"]).Execute("localhost", "<Data><Configuration>" + tmpCommandData + "</Configuration></Data>");
			}
			else
			{
                // Remote or native targets get the payload wrapped only in Configuration and are
                // sent with a subsystem-specific command name; errors are logged with a translated
                // prefix, and the reply is returned in every case.
                if (subsystem == ManagedFrameworkSubsystem)
                    resultCommand = Application.Instance.Command(nodeName, subsystem, "ManagedFramework.WriteConf", "<Configuration>" + tmpCommandData + "</Configuration>");
                else
                    resultCommand = Application.Instance.Command(nodeName, subsystem, "Core.WRITECONF", "<Configuration>" + tmpCommandData + "</Configuration>");
				switch (ReplyParser.Instance.Error(resultCommand))
				{
					case ReplyParser.ErrorType.Network:
						Log.LogFile.StoreMessage(Translator.Instance.GetText("ManagedFramework.msg_WriteConfigurationError") + " " + ConnectionManager.Instance.GetClient(nodeName, subsystem).ErrorMessage, Log.DebugLVL.ERROR);
						break;
					case ReplyParser.ErrorType.Execution:
						Log.LogFile.StoreMessage(Translator.Instance.GetText("ManagedFramework.msg_WriteConfigurationError") + " " + ReplyParser.Instance.GetData(resultCommand), Log.DebugLVL.ERROR);
						break;
				}
			}
			return resultCommand;
		}

		#region ConfigWriters

		private ConfigTable GetComponentConfigTable(string componentName)
		{
			DataTable configTable = pLocalNode.Data.Tables[componentName];
			if (configTable is ConfigTable)
				return configTable as ConfigTable;
			// A missing table is null, which also fails the type test, so both a missing table and
			// one that is not a ConfigTable throw, naming the table as node.component.
			throw new MFException(ExceptionCategory.GENERIC, 10024, pLocalNode.Name + "." + componentName);
		}

		internal string WriteInstanceComponent(ConfigTable configTable, DataRow row)
		{
			// Values taken from the row are XML-escaped before they are appended to the payload.
			string tmpCommandData = "<Instance Component=\"" + configTable.TableName + "\">";
			foreach (DataColumn column in configTable.Columns)
			{
				CbDataColumn cbColumn = column as CbDataColumn;
				if (cbColumn != null
				    && (cbColumn.DisplayLevel != DisplayLevelEnum.RESERVED)
				    && (cbColumn.DisplayLevel != DisplayLevelEnum.VOLATILE))
				{
					tmpCommandData += "<Param Name=\"" + column.ColumnName + "\" ";

					// For the column named cryKey, the row's value is ignored and the value from
					// getMacCrc32 is written instead.
					if (column.ColumnName == "cryKey")
                        tmpCommandData += "Value=\"" + getMacCrc32() + "\"/>";
					else if (cbColumn.Type is DateTimeType)
						tmpCommandData += "Value=\"" + Convert.ToDateTime(row[column]).ToString(CultureInfo.InvariantCulture.DateTimeFormat.SortableDateTimePattern) + "\"/>";
					else
						tmpCommandData += "Value=\"" + Utility.Xml.ConvertSpecialXmlChar(Convert.ToString(row[column])) + "\"/>";
				}
			}
			tmpCommandData += "</Instance>";
			return tmpCommandData;
		}

		private static string getMacCrc32()
		{
			// Starts from a fixed seed and XORs in the CRC of each MAC byte. The result is printed
			// as uppercase hex padded to at least eight digits, so an empty MAC gives 0000CB01.
			long crc32ValueTot = 0xCB01L;
			byte[] mac = Network.NetInfo.GetEthMACByte();
			for (int i = 0; i < mac.Length; i++)
				crc32ValueTot = crc32ValueTot ^ ManagedFramework.Utility.Cryptography.GetCRC32(mac[i]);
			return crc32ValueTot.ToString("X8");
		}

		#endregion		

		public ConfigComponent GetConfigComponent(string componentName)
		{
			// A null or empty name returns null without a lookup; an unknown name also returns
			// null from the node.
			if (!string.IsNullOrEmpty(componentName))
				return this.pLocalNode.GetComponent(componentName);
			return null;
		}

		#region SingleInstanceComponent

		public DataRow GetParameters(string componentName)
		{
			// A missing table throws with detail 10021; otherwise the row keyed "SingleInstance"
			// is returned, or null if there is none.
			DataTable configurationTable = this.pLocalNode.Data.Tables[componentName];
			if (configurationTable == null)
			{
				throw new MFException(ExceptionCategory.GENERIC, 10021, componentName);
			}
			return configurationTable.Rows.Find("SingleInstance");
		}

		#endregion

		#region MultiInstanceComponent

		public DataRow GetParameters(string componentName, string instanceName)
		{
			DataTable configurationTable = this.pLocalNode.Data.Tables[componentName];
			if (configurationTable == null)
			{
				throw new MFException(ExceptionCategory.GENERIC, 10021, componentName);
			}
			// An existing but empty table throws with detail 10022 before the key lookup; a
			// non-matching instance name returns null.
			if (configurationTable.Rows.Count == 0)
			{
				throw new MFException(ExceptionCategory.GENERIC, 10022, "");
			}
			return configurationTable.Rows.Find(instanceName);
		}

		#region Modifier Methods

		public void SetParameter(string componentName, string instanceName, string paramName, object value)
		{
			// Throws when the component or the instance does not exist; the change stays
			// uncommitted, so RollbackLocalConfiguration can undo it until the next commit.
			this.GetComponent(componentName).Rows.Find(instanceName)[paramName] = value;
		}

		public void SetParameter(string componentName, string paramName, object value)
		{
			// Writes into the first row, which is how single-instance components are addressed
			// here.
			this.GetComponent(componentName).Rows[0][paramName] = value;
		}

        #endregion

        #endregion
        
		public ConfigComponentMultiInstance GetAliasComponent(string subsystem)
		{
			// The table is cast to ConfigComponentMultiInstance, so a table of another type throws
			// InvalidCastException, while a missing table passes through as null.
			return (ConfigComponentMultiInstance)Instance.GetComponent(Instance.BuildAliasTableName(subsystem));
		}
    }
}
