/*
 * Implements IDbTransaction over a remote device connection by sending request codes. Construction
 * sends CREATE_TRANSACTION, and Commit and Rollback send COMMIT and ROLLBACK. Each treats any
 * reply other than "True" as a failure and throws with the reply in the message. Dispose sends no
 * request, and the isolation level is always reported as Unspecified.
 */
using System;
using System.Data;

namespace DBLib.RemoteDevice
{
    internal class RemoteDeviceTransaction : IDbTransaction
    {
        private readonly RemoteDeviceConnection pConnection;

        public RemoteDeviceTransaction(RemoteDeviceConnection connection)
        {
            pConnection=connection;
            // Construction fails with an exception, so no object exists unless the remote side
            // confirmed the transaction.
            string ret = pConnection.SendCommand(RequestType.CREATE_TRANSACTION, "");
            if (ret != bool.TrueString) 
                throw new Exception("RemoteDevice: Create transaction failed. ["+ret+"]");
        }
        

        #region IDbTransaction Members

        public void Dispose()
        {            
        }        

        public void Commit()
        {
            string ret = pConnection.SendCommand(RequestType.COMMIT, "");
            // InvalidOperationException is thrown here, while the constructor throws a plain
            // Exception, so callers must catch each type separately.
            if (ret != bool.TrueString) 
                throw new InvalidOperationException("RemoteDevice: Commit transaction failed. [" + ret + "]");
        }

        public IDbConnection Connection
        {
            get {return pConnection; }
        }

        public IsolationLevel IsolationLevel
        {
            get { return IsolationLevel.Unspecified; }
        }

        public void Rollback()
        {
            string ret = pConnection.SendCommand(RequestType.ROLLBACK, "");
            if (ret != bool.TrueString)
                throw new InvalidOperationException("RemoteDevice: Rollback transaction failed. [" + ret + "]");
        }

        #endregion
    }
}
