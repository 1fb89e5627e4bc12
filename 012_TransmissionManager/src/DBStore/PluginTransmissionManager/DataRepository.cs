/*
 * Groups four table repositories behind one disposable object, creating all of them in the
 * constructor. Disposal releases only the transaction field, and a flag makes any repeated Dispose
 * call do nothing.
 */
using System;
using System.Data.SQLite;
using DBLib;
using System.Windows.Forms;

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    public class DataRepository : IDisposable
    {
        private SQLiteTransaction transaction;
        public DataRepository()
        {
            ConfigEvdelix = new ConfigEvdelixRepository();
            Network = new NetworkRepository();
            Serial = new SerialRepository();
            TerminalNumber = new TerminalNumberRepository();
        }

        public ConfigEvdelixRepository ConfigEvdelix { get; private set; }
        public NetworkRepository Network { get; private set; }
        public SerialRepository Serial { get; private set; }
        public TerminalNumberRepository TerminalNumber { get; private set; }
        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// When called from the finalizer with disposing false, the transaction is left alone
        /// because it may already have been finalized; the flag is still set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                if (transaction != null)
                    transaction.Dispose();
                transaction = null;
            }
            disposed = true;
        }
        ~DataRepository()
        {
            Dispose(false);
        }
    }
}
