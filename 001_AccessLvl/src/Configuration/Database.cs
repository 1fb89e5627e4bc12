/*
 * Opens a connection named AccessLevel to an SDF file in the configuration folder and wraps it in
 * a Repository. It then creates the AccessLevel table if it is absent and calls RestoreDBData.
 * Init must run before Repository is used; if connecting fails, Repository stays null and the
 * table step is skipped.
 */
using System;
using DBLib;
using System.Data;

using Path;

namespace AccessLvl.Configuration
{
    /// <summary>
    /// Database class for AccessLevel plugin
    /// </summary>
    public class Database
    {
        private DBLib.DispatcherConnection pManager;

        public Repository Repository { get; private set; }

        /// <summary>
        /// New connection to DB
        /// </summary>
        public void Init()
        {
            try
            {
                //conntect to DB

                this.pManager = DispatcherManager.Instance.AddConnection("AccessLevel",
                            DBLib.ConnectionTypeEnum.SDF, EnvironmentInfo.Instance.ConfigFolder + "AccessLevel");
                
                this.Repository = new Repository(this.pManager);
                
            }
            catch (Exception e)
            {
                Log.LogFile.ReportError(e);
                // Stops before the table step, which needs a working connection.
                return;
            }

            IDbCommand command = null;
                        
            try
            {
                command = this.pManager.CreateCommand();

                this.InitTable(command);

                pManager.RestoreDBData();

            }
            catch (Exception e)
            {
                
                Log.LogFile.ReportError(e);               
            }
            finally
            {
                
                // Close receives the command whether or not the table step threw.
                this.pManager.Close(command);
            }
                    }

        #region Table initializing methods

        /// <summary>
        /// Function handles creation of AccessLevel table used for plugin
        /// </summary>
        /// <param name="command">IDbCommand</param>
        private void InitTable(IDbCommand command)
        {
            if (!InfoSchema.ExistsTable(command, "AccessLevel"))
            {
                // Instance is the primary key, so each instance name has at most one row;
                // passwords are limited to 50 characters.
                command.CommandText = "CREATE TABLE [AccessLevel](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, Password2 NVARCHAR(50), Password3 NVARCHAR(50), Password4 NVARCHAR(50), Enabled BIT, StartLevel INT, PermitEmptyPassword BIT)";
                command.ExecuteNonQuery();
            }
        }

        #endregion

    }
}
