/*
 * A service component that mirrors each instance as a row in its subsystem's alias component. The
 * alias component is fetched from ConfigurationManager on first use and cached. Adding an instance
 * adds an alias row keyed "Subsystem.TableName.instance" with Alias set to the instance name.
 * Deleting an instance removes that row. Renaming an instance rewrites the alias row.
 */
#region using

using System;
using System.Data;
using ManagedFramework.Annotations;
using ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    public class ConfigComponentServiceNative : ConfigComponentService
    {
        private ConfigComponentMultiInstance alias;

        [UsedImplicitly]
        public ConfigComponentServiceNative()
        {
        }

        public ConfigComponentServiceNative(string subsystem, string name)
            : base(subsystem, name)
        {
            // Only this constructor subscribes, so instances made with the parameterless
            // constructor do not track renames.
            ColumnChanging += new System.Data.DataColumnChangeEventHandler(ColumnChangingHandler);
        }

        private void ColumnChangingHandler(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Instance")
            {
                // ColumnChanging fires before the new value is stored, so the row still holds the
                // old name. Single quotes are doubled for the Select filter syntax.
                string oldAlias = e.Row["Instance"].ToString();
                DataRow[] aliasrow = Alias.Select("Alias = '" + oldAlias.Replace("'", "''") + "'");
                if (aliasrow.Length > 0)
                {
                    DataRow row = aliasrow[0];
                    row["Alias"] = e.ProposedValue;
                    // Only the trailing instance part of the key is changed; the subsystem and
                    // table part is kept as it is.
                    string key = row["Instance"].ToString();
                    // For example, renaming "A" to "B" turns key "UMF.Svc.A" into "UMF.Svc.B".
                    // Only the first matching alias row is updated.
                    row["Instance"] = key.EndsWith(oldAlias, StringComparison.Ordinal)
                        ? key.Substring(0, key.Length - oldAlias.Length) + e.ProposedValue.ToString()
                        : key.Replace(oldAlias, e.ProposedValue.ToString());
                }
            }
        }


        private ConfigComponentMultiInstance Alias
        {
            get { return alias ?? (alias = ConfigurationManager.Instance.GetAliasComponent(Subsystem)); }
        }

        private void WriteAlias(string instanceName)
        {
            DataRow row = Alias.AddInstance(Subsystem + "." + TableName + "." + instanceName);
            row["Alias"] = instanceName;
        }

        public override DataRow AddInstance(string instanceName)
        {
            // The alias row is added before the component's own row.
            WriteAlias(instanceName);
            return base.AddInstance(instanceName);
        }

        public override void DeleteInstance(string instanceName)
        {
            base.DeleteInstance(instanceName);
            DataRow row = Alias.Rows.Find(Subsystem + "." + Name + "." + instanceName);
            // A missing alias row is ignored, so the deletion still goes through.
            if (row != null)
            {
                row.Delete();
            }
        }
    }
}
