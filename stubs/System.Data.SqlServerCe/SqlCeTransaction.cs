// Stand-in for SQL Server Compact's SqlCeTransaction and CommitMode: an SQLite transaction. SQLite
// writes its data to the file at commit, so every CommitMode commits the same way.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public enum CommitMode
    {
        Deferred,
        Immediate
    }

    public class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection pConnection;
        internal readonly SQLiteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
        {
            pConnection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return pConnection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public void Commit(CommitMode mode)
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
