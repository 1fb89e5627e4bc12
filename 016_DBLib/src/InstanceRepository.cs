/*
 * Base for repositories whose rows are keyed by an Instance column. Delete removes rows by
 * Instance and returns 0 when the item or its Instance is null. GetPosition finds the matching
 * Instance through the base class's ordered column scan.
 */
using System.Data;
using DesignPatterns;

namespace DBLib
{
    public abstract class InstanceRepository<T> : Repository<T> where T : EditableObject, IInstanceObject
    {
        public InstanceRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override int Delete(T item, IDbCommand command)
        {
            if (item == null || item.Instance == null)
                return 0;

            return this.Delete(string.Format("WHERE Instance='{0}'", Utility.GetValue(item.Instance)), command);
        }

        public override int? GetPosition(T item, string orderBy, bool ascendingOrder, string filter, IDbCommand command)
        {
            return this.GetPosition("Instance", Utility.GetValue(item.Instance), orderBy, ascendingOrder, filter, command);
        }
    }
}
