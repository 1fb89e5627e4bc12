/*
 * Builds WHERE clauses on the Code column from an item's code or a given code and passes them to
 * the base repository's Delete, GetPosition and Select overloads, so subclasses for code-keyed
 * items need no filter code of their own.
 */
using System.Data;
using System.Data.SqlClient;
using DBLib.DataManager;
using Log;
using JalroLor;

namespace DBLib
{
    public abstract class CodeRepository<T> : Repository<T>  where T : DesignPatterns.EditableObject, ICodeKeyObject
    {
        public CodeRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override int  Delete(T item, IDbCommand command)
        {
            // A null item deletes nothing and reports 0 rows without reaching the database.
            if (item == null) return 0;
            return Delete(string.Format("WHERE Code = '{0}'", Utility.GetValue(item.GetCode()) ), command);
        }

        public override int? GetPosition(T item, string sortBy, bool ascending, string where,IDbCommand command)
        {
            if (item == null) return null;
            // The position is looked up by the Code column, so items sharing a code cannot be told
            // apart here.
            return GetPosition("Code", Utility.GetValue(item.GetCode()), sortBy, ascending, where, command);
        }

        public T SelectByCode(string code)
        {
            string filter = string.Empty;
           
            if (code != null)
            {
                filter = string.Format("WHERE Code='{0}'", Utility.GetValue(code));
            }
            else
            {
                // A null code selects the rows whose Code is NULL rather than matching no rows,
                // because "Code = NULL" would never be true in SQL.
                filter = "WHERE Code IS NULL";
            }

            return Select(filter);
        }

        /// <summary>
        /// Same filter as the overload above, but it runs on a command the caller already holds,
        /// such as one returned by BeginTransaction.
        /// </summary>
        public T SelectByCode(string code, IDbCommand command)
        {
            string filter = string.Empty;

            if (code != null)
            {
                filter = string.Format("WHERE Code='{0}'", Utility.GetValue(code));
            }
            else
            {
                filter = "WHERE Code IS NULL";
            }

            return Select(filter, command);
        }        
    }
}
