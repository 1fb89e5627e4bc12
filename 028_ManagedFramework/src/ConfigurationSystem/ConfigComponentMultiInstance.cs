/*
 * Handles components that hold many named instances. It adds a read-only "Instance" column and
 * enables instance editing. DeleteInstance marks the matching row deleted. ComposeCommand writes
 * added and modified rows and queues the original names of deleted rows for file removal after
 * Save. For rows whose first column is "CBPrinter.PrinterCB" or "CBReader.ReaderCB", it also
 * updates the COM configuration through CbHardwareConfiguration using the fifth column's value.
 */
#region using

using System;
using System.Data;
using AdvUIControls.Messagebox;
using CbHardwareConfiguration;
using ManagedFramework.KeyManager;
using ManagedFramework.Localization;
using ManagedFramework.Plugin;
using ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    /// <summary>
    /// Summary description for ConfigComponentMultiInstance.
    /// </summary>
    /// 
    public class ConfigComponentMultiInstance : ConfigComponent
    {
        #region Constructors

        protected ConfigComponentMultiInstance()
        {
        }

        public ConfigComponentMultiInstance(string subsystem, string name)
            : base(subsystem, name, true)
        {
            AddUserType("Instance", "", new StringType(255), AccessLevelEnum.READONLY,
                        DisplayLevelEnum.SETUP);
        }

        #endregion

        #region Public Methods

        public override void DeleteInstance(string instanceName)
        {
            base.DeleteInstance(instanceName);

            // The named instance must exist, since the found row is used without a null check.
            DataRow row = Rows.Find(instanceName);
            row.Delete();
        }

        protected override string ComposeCommand()
        {
            string command = null;

            // Cleared first, so the list holds only the deletions found in this pass.
            pDelAliasList.Clear();
            foreach (System.Data.DataRow row in Rows)
            {
                switch (row.RowState)
                {
                    case DataRowState.Unchanged:
                        break;
                    case DataRowState.Detached:
                        break;
                    case DataRowState.Deleted:
                        // A deleted row's current values can no longer be read, so the Original
                        // version is used throughout this branch.
                        pDelAliasList.Add((string)row["Instance", DataRowVersion.Original]);

                        try
                        {
                            if (Convert.ToString(row[0 , DataRowVersion.Original]).Equals("CBPrinter.PrinterCB", StringComparison.OrdinalIgnoreCase) ||
                                Convert.ToString(row[0 , DataRowVersion.Original]).Equals("CBReader.ReaderCB", StringComparison.OrdinalIgnoreCase))
                            {
                                CbHardwareConfiguration.Command.ResetCOMConfiguration(row[4, DataRowVersion.Original].ToString());
                            }
                        }
                        catch (DeletedRowInaccessibleException)
                        {
                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are logged and do not stop the loop, so the rest of
                            // the rows are still composed.
                            Log.LogFile.StoreError(ex);
                        }
                        break;
                    default:
                        command += ConfigurationManager.Instance.WriteInstanceComponent(this, row);
                        try
                        {
                            if (Convert.ToString(row[0]).Equals("CBPrinter.PrinterCB", StringComparison.OrdinalIgnoreCase) ||
                                Convert.ToString(row[0]).Equals("CBReader.ReaderCB", StringComparison.OrdinalIgnoreCase))
                            {
                                try
                                {
                                    // An added row has no Original version, so reading it throws.
                                    // The empty catch lets the Set call run anyway. For a modified
                                    // row whose fifth column changed from A to B, A is reset and
                                    // then B is set.
                                    CbHardwareConfiguration.Command.ResetCOMConfiguration(row[4, DataRowVersion.Original].ToString());
                                }
                                catch
                                {
                                }
                                // The label is the second column, " - ", and the fourth column.
                                CbHardwareConfiguration.Command.SetCOMConfiguration(row[4].ToString(), row[1] + " - " + row[3]);
                            }
                        }
                        catch (DeletedRowInaccessibleException)
                        {
                        }
                        catch (Exception ex)
                        {
                            Log.LogFile.StoreError(ex);
                        }
                        break;
                }
            }

            return command;
        }

        #endregion
    }
}
