/*
 * Opens SQL Server connections directly through SqlClient. The connection string is built from
 * configuration values, or replaced later by ChangeConnectionString. Every newly opened connection
 * gets a server version check that only logs a message, so an older server is still used. Both the
 * declared type and the real type report REMOTE_SQLSERVER.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using static DBLib.DB.DBCfgDbManager;
using DBLib.Localization;

namespace DBLib.Connection
{
    class SqlConnectionManager : AConnectionManager
    {
        public SqlConnectionManager(string sqlFullName, bool permanent)
            : base(sqlFullName, permanent)
        {            
        }

        protected override IDbConnection OpenNewConnection()
        {
            lock (pLockObject)
            {
                SqlConnection retval = new SqlConnection(pConnectionString);
                retval.Open();
                // The version check runs only after Open succeeds, because ServerVersion needs an
                // open connection.
                CheckVersion(retval);
                return retval;
            }            
        }

        /// <summary>
        /// This is the lowest accepted major version of the server.
        /// </summary>
        private const int minVersion = 12;

        /// <summary>
        /// Example: a ServerVersion of "11.00.2100" has a Major of 11, which is below 12, so a
        /// message is logged. The connection is still returned. Any exception, such as a version
        /// string that Version cannot parse, is logged and swallowed so the open still succeeds.
        /// </summary>
        private static void CheckVersion(SqlConnection retval)
        {
            try
            {
                if (retval.State == ConnectionState.Open)
                {
                    Version serverVersion = new Version(retval.ServerVersion);
                    if (serverVersion.Major < minVersion)
                    {
                        Log.LogFile.ShowMessage(string.Format(Resource.msg_ServerVersionNotSupported,
                                                              serverVersion.Major, minVersion), Log.DebugLVL.Always);
                    }    
                }                
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);   
            }
        }

        public override IDbDataAdapter CreateDataAdapter()
        {
            return new SqlDataAdapter();
        }

        protected override void CreateConnectionString(string sqlFullName)
        {
            // bool.ToString gives "True" or "False" for the Persist Security Info value.
            pConnectionString = string.Format("Data Source={0}; Initial Catalog={1}; User ID={2}; Password={3}; Persist Security Info={4};",
                                              DBCfgDbMgr.Configuration.param_DataSource,
                                              DBCfgDbMgr.Configuration.param_InitCatalog,
                                              DBCfgDbMgr.Configuration.param_UserId,
                                              DBCfgDbMgr.Configuration.param_Password,
                                              DBCfgDbMgr.Configuration.param_PersistentSecurityInfo.ToString());
        }

        /// <summary>
        /// Only later calls to OpenNewConnection use the new string. No connection that is already
        /// open is touched.
        /// </summary>
        public void ChangeConnectionString(string DataSource, string InitCatalog, string UserId, string Password, bool PersistentSecurityInfo)
        {
            pConnectionString = string.Format("Data Source={0}; Initial Catalog={1}; User ID={2}; Password={3}; Persist Security Info={4};",
                                              DataSource, InitCatalog, UserId, Password, PersistentSecurityInfo.ToString());
        }


        public override ConnectionTypeEnum ConnectionType
        {
            get { return ConnectionTypeEnum.REMOTE_SQLSERVER; }
        }

        public override ConnectionTypeEnum RealConnectionType
        {
            get { return ConnectionTypeEnum.REMOTE_SQLSERVER; }
        }
    }
}
