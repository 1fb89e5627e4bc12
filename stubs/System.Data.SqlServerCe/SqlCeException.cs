// Stand-in for SQL Server Compact's System.Data.SqlServerCe error types: SqlCeException with its
// SqlCeError list, as the callers read them (Message, NativeError, Errors).
using System.Collections.ObjectModel;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeError
    {
        public SqlCeError(string message, int nativeError)
        {
            Message = message;
            NativeError = nativeError;
        }

        public string Message { get; private set; }
        public int NativeError { get; private set; }
    }

    public class SqlCeErrorCollection : Collection<SqlCeError> { }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, int nativeError) : base(message)
        {
            Errors = new SqlCeErrorCollection { new SqlCeError(message, nativeError) };
        }

        public SqlCeErrorCollection Errors { get; private set; }

        /// <summary>The native code of the first error.</summary>
        public int NativeError { get { return Errors[0].NativeError; } }
    }
}
