/*
 * Reaches a remote device through RemoteDeviceConnection, which is opened on the configured remote
 * data source, and pairs it with a SQL Server CE data adapter. The permanent and non-permanent
 * handling matches the dispatcher manager: either a lazily created cached connection or one opened
 * for a single call. RealConnectionType is a fixed value, so no connection is opened to answer it.
 * In non-permanent mode the temporary connection is closed and disposed explicitly after each
 * control request.
 */
using System.Data;

using System.Data.SqlServerCe;
using DBLib.RemoteDevice;
using static DBLib.DB.DBCfgDbManager;

namespace DBLib.Connection
{
    class RemoteConnectionManager : AConnectionManager
    {
        public RemoteConnectionManager(string sqlFullName, bool permanent)
            : base(sqlFullName, permanent)
        {            
        }

        protected override IDbConnection OpenNewConnection()
        {
            lock (pLockObject)
            {
                IDbConnection retval = new RemoteDeviceConnection(pConnectionString);
                retval.Open();                
                return retval;
            }
        }

        public override IDbDataAdapter CreateDataAdapter()
        {
            // Data adapters for this manager are SQL Server CE adapters, which matches the
            // LOCAL_SQLCE value reported as the real type.
            return new SqlCeDataAdapter();
        }

        protected override void CreateConnectionString(string sqlFullName)
        {
            pConnectionString = string.Format("{0}", DBCfgDbMgr.Configuration.DataSourceRemote);
        }


        public override ConnectionTypeEnum ConnectionType
        {
            get { return ConnectionTypeEnum.REMOTE_LEGACY_DEVICE; }
        }

        public override ConnectionTypeEnum RealConnectionType
        {
            // Returns a constant, so no connection is opened. This differs from the dispatcher
            // manager, which asks its live connection.
            get { return ConnectionTypeEnum.LOCAL_SQLCE; }
        }

        /// <summary>
        /// Returns the device's answer for ip, or false when the connection is not a
        /// RemoteDeviceConnection. The whole body runs under pLockObject.
        /// </summary>
        public override bool GetDbControl(string ip)
        {
            bool retval = false;

            lock (pLockObject)
            {
                if (pIsPermanent)
                {
                    if (pCurrentConnection == null)
                    {
                        pCurrentConnection = OpenConnection();
                    }

                    RemoteDeviceConnection remConn;
                    if ((remConn = pCurrentConnection as RemoteDeviceConnection) != null)
                        return (remConn).GetDbControl(ip);
                }
                else
                {
                    // The temporary connection lives only for this request and is closed right
                    // after the control call.
                    IDbConnection conn = OpenNewConnection();                    
                    RemoteDeviceConnection remConn;
                    if ((remConn = conn as RemoteDeviceConnection) != null)
                        retval = (remConn).GetDbControl(ip);

                    // must be close because DbControl managing
                    conn.Close();
                    conn.Dispose();
                }
            }

            return retval;
        }

        public override bool ReleaseDbControl(string ip)
        {
            bool retval = false;

            lock (pLockObject)
            {
                if (pIsPermanent)
                {
                    if (pCurrentConnection == null)
                    {
                        pCurrentConnection = OpenConnection();
                    }

                    RemoteDeviceConnection remConn;
                    if ((remConn = pCurrentConnection as RemoteDeviceConnection) != null)
                        return (remConn).ReleaseDbControl(ip);
                }
                else
                {
                    // Opened just for this release and closed again below, in the same way as
                    // GetDbControl.
                    IDbConnection conn = OpenNewConnection();
                    RemoteDeviceConnection remConn;
                    if ((remConn = conn as RemoteDeviceConnection) != null)
                        retval = (remConn).ReleaseDbControl(ip);

                    conn.Close();
                    conn.Dispose();
                }
            }

            return retval;
        }
    }
}
