/*
 * The alias component's version of ComposeCommand. It writes every undeleted row, including
 * unchanged ones, except rows whose second column contains "UMF.Bilancia.BilanciaService". Deleted
 * rows queue no files here. Instead they mark the table dirty, so an empty Instance element naming
 * the component is sent when nothing else would be.
 */
#region using

using System;
using System.Data;
using AdvUIControls.Messagebox;
using ManagedFramework.Annotations;
using ManagedFramework.Localization;
using ManagedFramework.Plugin;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;
using ManagedFramework.Utility;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    /// <summary>
    /// Summary description for ConfigComponentAlias.
    /// </summary>
    /// 
    [UsedImplicitly]
    public class ConfigComponentAlias : ConfigComponentMultiInstance
    {
        #region Constructors

        public ConfigComponentAlias()
        {
        }

        public ConfigComponentAlias(string subsystem, string name)
            : base(subsystem, name)
        {
        }

        #endregion


        protected override string ComposeCommand()
        {
            string command = null;
            bool dirty = false;

            foreach (DataRow row in Rows)
            {
                switch (row.RowState)
                {
                    case DataRowState.Deleted:
                        dirty = true;
                        break;
                    case DataRowState.Detached:
                        break;
                    default:
                        // Given the constructor order, the second column is "Instance", which
                        // holds keys such as "UMF.Bilancia.BilanciaService.X" built by
                        // ConfigComponentServiceNative.
                        if (row[1].ToString().Contains("UMF.Bilancia.BilanciaService"))
                        {
                            // This continue applies to the foreach, so the row is skipped without
                            // writing.
                            continue;
                        }

                        command += ConfigurationManager.Instance.WriteInstanceComponent(this, row);
                        break;
                }
            }

            if (string.IsNullOrEmpty(command) && dirty)
            {
                // For example, if every row of component "Alias" was deleted, the command is just
                // <Instance Component="Alias"></Instance>.
                command += "<Instance Component=\"" + Name + "\"></Instance>";
            }

            return command;
        }
    }
}
