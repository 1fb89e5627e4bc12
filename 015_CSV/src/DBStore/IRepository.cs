/*
 * Contract for a generic store of T items: list or array reads with an optional count limit,
 * single or batch create, update and delete, purge and count.
 */
using System.Collections.Generic;

namespace CSV.DBStore
{
    public interface IRepository<T>
    {
        List<T> ToList();
        List<T> ToList(int count);
        T[] ToArray();
        T[] ToArray(int count);
        void Create(T item);
        void Create(IEnumerable<T> items);
        void Update(T item);
        void Update(IEnumerable<T> items);
        void Delete(T item);
        void Delete(IEnumerable<T> items);
        int Purge();
        int Count();
    }
}
