/*
 * Wraps one node's DataSet and files its ConfigComponent objects in two dictionaries: one for the
 * managed subsystem code and one for everything else. Modified flags, configuring and saving all
 * walk those dictionaries. Commit and rollback act only on the DataSet. ConfigurationManager
 * creates the local instance and drives these calls.
 */
using System.Collections.Generic;
using System.Data;
using ManagedFramework.Sys;

namespace ManagedFramework.ConfigurationSystem
{
	internal class ConfigurationNode
	{
		private string pNode;

		public string ID
		{
			// Looked up through ConnectionManager on every access, not stored.
			get { return ConnectionManager.Instance.GetNodeID(pNode); }
		}

		public string Name
		{
			get { return pNode; }
		}

		private DataSet dataSet;

		public DataSet Data
		{
			get { return dataSet; }
		}

		#region UMF/MF Configuration

        public bool IsUMFModified
        {
            get
            {
                // Stops at the first modified component; an empty map reports false.
                foreach (ConfigComponent configuration in UMFComponentMap.Values)
                    if (configuration.IsModified)
                        return true;
                return false;
            }
        }

        public bool IsMFModified
        {
            get
            {
                foreach (ConfigComponent configuration in MFComponentMap.Values)
                    if (configuration.IsModified)
                        return true;
                return false;
            }
        }

        public bool IsModified
        {
            get { return this.IsMFModified || this.IsUMFModified; }
        }

		/// <summary>
		/// Keyed by component name; Dictionary.Add throws on a duplicate within one map, but the
		/// same name may sit in both maps, and then GetComponent returns the native one.
		/// </summary>
		readonly Dictionary<string, ConfigComponent> MFComponentMap = new Dictionary<string, ConfigComponent>();
        readonly Dictionary<string, ConfigComponent> UMFComponentMap = new Dictionary<string, ConfigComponent>();

		#endregion
		
		#region Methods

		public ConfigurationNode(string NodeName, DataSet Data)
		{
			pNode = NodeName;
			dataSet = Data;
			// The node name doubles as the DataSet's name.
			dataSet.DataSetName = NodeName;
		}

		public void AddComponent(ConfigComponent component)
		{
			if (component.Subsystem == ConfigurationManager.ManagedFrameworkSubsystem)
				MFComponentMap.Add(component.Name, component);
			else
				UMFComponentMap.Add(component.Name, component);
		}

		public void Configure()
		{
			// Only single-instance components are configured, native ones first, then managed ones
			// except the component named "__MF.ALIAS".
			foreach (ConfigComponent mgfCOnfig in UMFComponentMap.Values)
			{
				if (mgfCOnfig is ConfigComponentSingleInstance)
				{
					((ConfigComponentSingleInstance)mgfCOnfig).Configure();
				}
			}

			foreach (ConfigComponent mgfCOnfig in MFComponentMap.Values)
			{
				if (mgfCOnfig is ConfigComponentSingleInstance && mgfCOnfig.Name != "__MF.ALIAS")
				{
					((ConfigComponentSingleInstance)mgfCOnfig).Configure();
				}
			}
			// Only the managed subsystem is saved here; the native components configured above are
			// not saved by this method.
			Save("MF");
		}

		public bool ContainsComponent(string componentName)
		{
			if (UMFComponentMap.ContainsKey(componentName))
				return true;
			if (MFComponentMap.ContainsKey(componentName))
				return true;
			return false;
		}

		public bool Save(string subsystem)
		{
			// Using &= rather than && keeps calling Save on every component after a failure; an
			// unrecognised subsystem saves nothing and returns true.
			bool success = true;
			switch (subsystem)
			{
				case ConfigurationManager.NativeFrameworkSubsystem:
					foreach (ConfigComponent configurazione in UMFComponentMap.Values)
						success &= configurazione.Save();
					break;
				case ConfigurationManager.ManagedFrameworkSubsystem:
					foreach (ConfigComponent configurazione in MFComponentMap.Values)
						success &= configurazione.Save();
					break;
			}
			return success;
		}

		public ConfigComponent GetComponent(string componentName)
		{
			if (UMFComponentMap.ContainsKey(componentName))
				return UMFComponentMap[componentName];
			if (MFComponentMap.ContainsKey(componentName))
				return MFComponentMap[componentName];
			return null;
		}

		#region DataSet_Management


		public void DataCommit()
		{
			dataSet.AcceptChanges();
		}

		public void DataRollBack()
		{
			dataSet.RejectChanges();
		}

		#endregion
		#endregion
	}
}
