/*
 * Serves database requests that arrive through a TCP server. Start creates the server once, sets
 * its start and stop framing characters and routes each query to remoteDeviceQuery. Stop stops the
 * server and drops it, so the next Start builds a new one. remoteDeviceQuery splits the payload on
 * the range separator and, under a lock, dispatches on the request type to DB-control,
 * transaction, non-query, reader, scalar or dispose calls, all sharing one command, pCommand.
 * Replies are text: "True" or "False" for control operations, the affected-row count or scalar
 * text, or a delimited table for readers; errors are logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Log;

namespace DBLib.RemoteDevice {
    internal class RemoteDeviceManager
    {
        private TcpServer pTcpServer;
        private DBLib.Connection.AConnectionManager pConnectionManager;
        /// <summary>
        /// The single command shared by all requests: created lazily by createCommand, replaced by
        /// the transaction command on INIT_TRANSACTION, and cleared after a successful commit,
        /// rollback or dispose.
        /// </summary>
        private IDbCommand pCommand;
        /// <summary>
        /// Locked for each request so concurrent queries never use pCommand at the same time.
        /// </summary>
        private readonly object syncObject = new object();

        /// <summary>
        /// Must be set before queries arrive; otherwise remoteDeviceQuery throws inside its own
        /// try, logs the error and returns null.
        /// </summary>
        public DBLib.Connection.AConnectionManager ConnectionManager
        {
            get {return pConnectionManager;}
            set { pConnectionManager = value; }
        }

        /// <summary>
        /// Starts comunication with the dispatcher
        /// </summary>
        public void Start()
        {
            // The server is created and configured only once; calling Start again on an existing
            // server just calls its Start.
            if (pTcpServer == null)
            {
                // create TCP server
                pTcpServer = new TcpServer();

                // set TCP server protocol
                pTcpServer.StartChar = RemoteDeviceConnection.START_CHAR;
                pTcpServer.StopChar = RemoteDeviceConnection.STOP_CHAR;
                pTcpServer.Query = remoteDeviceQuery;
            }

            pTcpServer.Start();            
        }

        /// <summary>
        /// Stops comunication with the dispatcher
        /// </summary>
        public void Stop()
        {
            if (pTcpServer != null)
            {
                // Setting the field to null makes the next Start build and configure a fresh
                // server.
                pTcpServer.Stop();
                pTcpServer = null;
            }
        }

        /// <summary>
        /// inizializza il command
        /// </summary>
        /// <returns></returns>
        private bool createCommand()
        {
            try
            {
                // An existing pCommand, possibly a transaction command, is reused; a new one is
                // created only when none is held. A failure is logged and reported as false.
                if (pCommand == null)
                {
                    pCommand = pConnectionManager.CreateCommand();                    
                }
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The defaults skip=0 and take=Int32.MaxValue make a READER request without a range return
        /// every row.
        /// </summary>
        private string remoteDeviceQuery(int queryType, string data)
        {
            object result = null;
            int skip = 0;
            int take = Int32.MaxValue;            

            try
            {
                if (pConnectionManager == null) {
                    throw new Exception("remoteDeviceQuery: ConnectionManager == null");
                }

                //performing multi queries synchronically
                lock (syncObject) {

                    // args[0] is the SQL text, or the requesting address for the DB-control
                    // requests; a READER may add args[1] as skip and args[2] as take.
                    String[] args = data.Split(RemoteDeviceConnection.RANGE_SEPARATOR_CHAR);

                    switch (queryType)
                    {
                        case RequestType.GET_DBCONTROL:
                            return pConnectionManager.GetDbControl(args[0]).ToString();

                        case RequestType.RELEASE_DBCONTROL:
                            return pConnectionManager.ReleaseDbControl(args[0]).ToString();
                    
                        case RequestType.INIT_TRANSACTION:
                            if (!createCommand()) return false.ToString();

                            try
                            {
                                // pCommand is replaced by the transaction command, so later
                                // NONQUERY, READER and SCALAR requests run inside the transaction,
                                // because createCommand keeps any non-null pCommand.
                                pCommand = pConnectionManager.BeginTransaction();
                                return true.ToString();                            
                            }
                            catch (Exception e) {
                                LogFile.StoreMessage("EXECUTE_TRANSACTION " + e.Message);
                                return false.ToString();
                            }

                        case RequestType.COMMIT:
                            try {
                                // close=true is passed to CommitHandle; pCommand is cleared only
                                // on success and stays set when the commit fails.
                                if (!pConnectionManager.CommitHandle(true, pCommand)) {
                                    throw new Exception("CommitHandle FAIL");
                                }
                                
                                pCommand = null;
                                return true.ToString();                            
                            }
                            catch (Exception e) {
                                LogFile.StoreMessage("EXECUTE_COMMIT " + e.Message);
                                return false.ToString();
                            }                            

                        case RequestType.ROLLBACK:
                            try
                            {                                
                                // Same rule as COMMIT: pCommand is cleared only when
                                // RollbackHandle reports success.
                                if (!pConnectionManager.RollbackHandle(true, pCommand))
                                {
                                    throw new Exception("RollbackHandle FAIL");                                
                                }

                                pCommand = null;
                                return true.ToString();
                            }
                            catch (Exception e)
                            {
                                LogFile.StoreMessage("EXECUTE_ROLLBACK " + e.Message);
                                return false.ToString();
                            }                            

                        case RequestType.CREATE_COMMAND:
                            // Replies "True" when a command already existed or was just created.
                            return createCommand().ToString();

                        // Replies with the affected-row count as text, or null when no command
                        // could be created or the statement threw.
                        case RequestType.NONQUERY:
                            result = null;

                            try
                            {
                                if (createCommand())
                                {
                                    pCommand.CommandText = args[0];
                                    result = pCommand.ExecuteNonQuery();
                                }                                                                                                
                            }
                            catch (Exception e)
                            {
                                LogFile.StoreMessage("EXECUTE_NONQUERY " + e.Message);
                            }

                            return (result == null) ? null : result.ToString();
                            
                        case RequestType.READER:
                            // The reply is a text table with records ended by the record separator
                            // and fields split by the unit separator. The first record holds
                            // column names, the second the full .NET type names, and then one
                            // record per row.
                            IDataReader dr = null;
                            try
                            {
                                createCommand();
                                pCommand.CommandText = args[0];
                                // The range is read only when exactly three parts arrive. For
                                // example args {sql, "5", "10"}: the first Read tests 5 <= 0,
                                // which is false, so skip drops to 4. The loop then passes rows 2
                                // to 5 while skip falls to 0, and row 6 is the first emitted. take
                                // falls by one per emitted row, so at most 10 rows are returned.
                                if (args.Length == 3)
                                {
                                    skip = int.Parse(args[1]);
                                    take = int.Parse(args[2]);
                                }
                                dr = pCommand.ExecuteReader();
                                if (dr == null) return string.Empty;

                                StringBuilder sbtable = new StringBuilder();

                                //header
                                for (int index = 0; index < dr.FieldCount; index++)
                                {
                                    sbtable.Append(dr.GetName(index));
                                    if (index < dr.FieldCount - 1)
                                    {
                                        sbtable.Append(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
                                    }
                                }
                                sbtable.Append(RemoteDeviceConnection.RECORD_SEPARATOR_CHAR);

                                //types
                                for (int index = 0; index < dr.FieldCount; index++)
                                {
                                    sbtable.Append(dr.GetFieldType(index).FullName);
                                    if (index < dr.FieldCount - 1)
                                    {
                                        sbtable.Append(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
                                    }
                                }
                                sbtable.Append(RemoteDeviceConnection.RECORD_SEPARATOR_CHAR);

                                // The first row is handled here and emitted only when skip is 0;
                                // because of the && short-circuit, skip is not decremented when
                                // there are no rows.
                                if (dr.Read() && skip-- <= 0)
                                {//first element
                                    for (int index = 0; index < dr.FieldCount; index++)
                                    {
                                        // A DB null becomes an empty field. Only columns whose
                                        // provider type name is exactly "DateTime" get the
                                        // sortable "s" pattern (yyyy-MM-ddTHH:mm:ss); other values
                                        // are appended with their default string conversion.
                                        if (dr.IsDBNull(index))
                                        {
                                            sbtable.Append("");
                                        }
                                        else if (dr.GetDataTypeName(index) == "DateTime")
                                        {
                                            sbtable.Append(String.Format("{0:s}", dr.GetDateTime(index)));
                                        }
                                        else
                                        {
                                            sbtable.Append(dr.GetValue(index));
                                        }

                                        if (index < dr.FieldCount - 1)
                                        {
                                            sbtable.Append(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
                                        }
                                    }
                                    take--;
                                    sbtable.Append(RemoteDeviceConnection.RECORD_SEPARATOR_CHAR);
                                }

                                // dr.Read() runs before take is tested, so once take reaches 0 one
                                // more row is read but not emitted.
                                while (dr.Read() && take > 0)
                                {
                                    if (skip-- <= 0)
                                    {
                                        for (int index = 0; index < dr.FieldCount; index++)
                                        {
                                            if (dr.IsDBNull(index))
                                            {
                                                sbtable.Append("");
                                            }
                                            else if (dr.GetDataTypeName(index) == "DateTime")
                                            {
                                                sbtable.Append(String.Format("{0:s}", dr.GetDateTime(index)));
                                            }
                                            else
                                            {
                                                sbtable.Append(dr.GetValue(index));
                                            }

                                            if (index < dr.FieldCount - 1)
                                            {
                                                sbtable.Append(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
                                            }
                                        }
                                        take--;
                                        sbtable.Append(RemoteDeviceConnection.RECORD_SEPARATOR_CHAR);
                                    }
                                }
                                return sbtable.ToString();
                            }
                            catch (Exception e)
                            {
                                LogFile.StoreMessage("EXECUTE_READER " + e.Message);
                                // On a reader error the reply is the text "False", which the
                                // client cannot tell apart from table content by type alone.
                                return false.ToString();
                            }
                            finally
                            {
                                // Runs after the reply string is built; it closes the reader but
                                // leaves pCommand for later requests.
                                if (dr != null)
                                {
                                    dr.Close();
                                    dr.Dispose();
                                }
                            }                            
                            
                        case RequestType.SCALAR:
                            try
                            {
                                if (createCommand())
                                {
                                    pCommand.CommandText = args[0];
                                    result = pCommand.ExecuteScalar();
                                }                                                               
                            }
                            catch (Exception e)
                            {
                                LogFile.StoreMessage("EXECUTE_SCALAR " + e.Message);
                                return null;
                            }

                            // Replies null when no command could be created or when ExecuteScalar
                            // returned null; an error also gives null.
                            return (result == null) ? null : result.ToString();
                            
                        case RequestType.DISPOSE_COMMAND:
                            try
                            {
                                //command is disposed by commit or rollback when in a transaction
                                if (pCommand != null && pCommand.Transaction != null)
                                {
                                    return true.ToString();
                                }

                                pConnectionManager.Close(pCommand);
                                pCommand = null;

                                return true.ToString();
                            }
                            catch (Exception e)
                            {
                                LogFile.StoreMessage("DISPOSE_COMMAND " + e.Message);
                                return false.ToString();
                            }


                        default:
                            
                            // An unknown request type gets an empty reply, not an error.
                            return string.Empty;
                    }//switch
                }//lock
            }
            catch (Exception e)
            {
                // Anything thrown outside the per-case handlers, such as a missing connection
                // manager or null data, is logged and answered with null.
                LogFile.StoreError(e);
                return null;
            }
        }        
    }
}
