/*
 * Runs a database transaction on the remote dispatcher instead of a local database. The
 * constructor, Commit and Rollback each send one DB_Command request over the owning
 * DispatcherDbConnection, all tagged with the same TransactionID so the far side can match them.
 * Requests go out only while the connection is open, and a reply with a false Status becomes an
 * exception.
 */
using System;
using System.Data;

namespace DBLib.Dispatcher
{
    public sealed class DispatcherDbTransaction : IDbTransaction
    {
        /// <summary>
        /// May be null; every request path checks it and its State before sending anything.
        /// </summary>
        private readonly DispatcherDbConnection pConnection;
        public int TransactionID { get; private set; }
        public IsolationLevel IsolationLevel { get; private set; }

        #region Constructor

        public DispatcherDbTransaction(DispatcherDbConnection connection)
        {
            pConnection = connection;
            IsolationLevel = IsolationLevel.ReadUncommitted;//setting default
            // Comes from RandomGenerator, so it lies between 1 and 999998, and it is sent with
            // every request of this transaction.
            TransactionID = RandomGenerator.GetRandomNumber();

            //start transaction
            if (pConnection != null && pConnection.State == ConnectionState.Open)
            {
                var req = new Request
                {
                    Command = "DB_Command",
                    DbCommand = DatabaseCommandType.EXECUTE_TRANSACTION,
                    TransactionID = TransactionID
                };
                if (!pConnection.Send(req).Status)
                    throw new Exception("Fail to execute DispatcherDbTransaction");
            }
        }

        #endregion Constructor

        #region Implement IDbTransaction's interface

        /// <summary>
        /// Sends nothing, so disposing a transaction that was never committed issues no rollback
        /// request of its own.
        /// </summary>
        public void Dispose()
        {
            //nothing
        }

        public void Commit()
        {
            if (pConnection != null && pConnection.State == ConnectionState.Open)
            {
                var req = new Request
                {
                    Command = "DB_Command",
                    DbCommand = DatabaseCommandType.EXECUTE_COMMIT,
                    TransactionID = TransactionID
                };
                if (!pConnection.Send(req).Status)
                    throw new Exception("Fail to commit DispatcherDbTransaction");
            }
        }

        public void Rollback()
        {
            if (pConnection != null && pConnection.State == ConnectionState.Open)
            {
                var req = new Request
                {
                    Command = "DB_Command",
                    DbCommand = DatabaseCommandType.EXECUTE_ROLLBACK,
                    TransactionID = TransactionID
                };
                if (!pConnection.Send(req).Status)
                    throw new Exception("Fail to rollback DispatcherDbTransaction");
            }
        }

        public IDbConnection Connection
        {
            get { return pConnection; }
        }

        #endregion Implement IDbTransaction's interface
    }
}
