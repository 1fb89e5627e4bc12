/*
 * Maps business objects to table rows by reflection. The row constructor fills properties from
 * columns, Save writes them back through the Session, and Delete removes the row by key. Columns
 * are the readable, writable, non-indexed properties not marked NonPersistent, named by Persistent
 * or else by the property name. The first PrimaryKey property identifies the row. A property that
 * holds another business object is stored as that object's key and is loaded back with
 * Session.FindObject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace SeltaTro.Data
{
    /// <summary>The aggregate functions of Session.GetScalarValue; the name is the SQL function.</summary>
    public enum ScalarTypes { MAX, MIN, COUNT, SUM, AVG }

    /// <summary>
    /// Base of the business objects a Session stores: every public read/write property not marked
    /// NonPersistent is a column (named by Persistent, or the property), the PrimaryKey property is
    /// the key, and a property of another business object stores that object's key.
    /// </summary>
    public class SimpleObject
    {
        public SimpleObject(Session session)
        {
            Session = session;
        }

        public SimpleObject(Session session, DataRow row) : this(session)
        {
            // A property whose column is missing or null keeps its default value.
            foreach (PropertyInfo p in Properties())
            {
                string column = ColumnName(p);
                if (!row.Table.Columns.Contains(column) || row.IsNull(column)) continue;
                object value = row[column];
                // The raw value is converted by property type. A related object is looked up by
                // its key column, and an enum is rebuilt from its number. A Guid is parsed when it
                // arrives as text. Anything else goes through Convert.ChangeType, with Nullable
                // types unwrapped first.
                if (typeof(SimpleObject).IsAssignableFrom(p.PropertyType))
                    value = session.FindObject(p.PropertyType, new string[] { ColumnName(KeyProperty(p.PropertyType)) }, value);
                else if (p.PropertyType.IsEnum)
                    value = Enum.ToObject(p.PropertyType, value);
                else if (p.PropertyType == typeof(Guid) && !(value is Guid))
                    value = new Guid(value.ToString());
                else
                    value = Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                p.SetValue(this, value, null);
            }
        }

        [NonPersistent]
        public Session Session { get; private set; }

        IEnumerable<PropertyInfo> Properties()
        {
            // Indexers and read-only or write-only properties are left out; Session is excluded
            // because it is marked NonPersistent.
            return GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && !Attribute.IsDefined(p, typeof(NonPersistent)));
        }

        static PropertyInfo KeyProperty(Type type)
        {
            // The first property marked PrimaryKey is the key. A type without one throws
            // DBException on Save, on Delete, or when its key values are requested.
            PropertyInfo key = type.GetProperties().FirstOrDefault(p => Attribute.IsDefined(p, typeof(PrimaryKey)));
            if (key == null) throw new DBException(String.Format("Type {0} does not have a primary key", type.FullName));
            return key;
        }

        static string ColumnName(PropertyInfo p)
        {
            Persistent persistent = (Persistent)Attribute.GetCustomAttribute(p, typeof(Persistent));
            return persistent == null ? p.Name : persistent.Name;
        }

        object ColumnValue(PropertyInfo p)
        {
            object value = p.GetValue(this, null);
            // A referenced object is stored as its own key value, and a null property is written
            // as DBNull.
            if (value is SimpleObject) value = ((SimpleObject)value).GetKeyValues()[0];
            return value ?? DBNull.Value;
        }

        public object[] GetKeyValues()
        {
            // The array holds a single element: the value of the PrimaryKey property.
            return new object[] { KeyProperty(GetType()).GetValue(this, null) };
        }

        /// <summary>Updates the object's row when its key is stored, otherwise appends it (taking the new identity for an auto-increment key).</summary>
        public virtual void Save()
        {
            string table = Session.GetTableName(GetType());
            PropertyInfo key = KeyProperty(GetType());
            string[] keyColumns = { ColumnName(key) };
            object keyValue = key.GetValue(this, null);
            // A null key skips the lookup and the object is appended; a key with no stored row is
            // appended as well.
            DataRow row = keyValue == null ? null : Session.FindRecord(table, keyColumns, keyValue);
            bool autoKey = Attribute.IsDefined(key, typeof(AutoIncrement));
            if (row != null)
            {
                foreach (PropertyInfo p in Properties())
                    if (row.Table.Columns.Contains(ColumnName(p))) row[ColumnName(p)] = ColumnValue(p);
                Session.UpdateRecords(table, row, keyColumns, keyValue);
                return;
            }
            // An auto-increment key is left out of the insert. The new identity is then read from
            // the session and converted to the key's type, for example a decimal identity into an
            // int key.
            List<PropertyInfo> columns = Properties().Where(p => !(autoKey && p == key)).ToList();
            Session.AppendRecord(table, columns.Select(ColumnName).ToArray(), columns.Select(ColumnValue).ToArray());
            if (autoKey) key.SetValue(this, Convert.ChangeType(Session.GetIdentity(), key.PropertyType), null);
        }

        public virtual void Delete()
        {
            // Deletes by the key column and the current key value; the object keeps its property
            // values.
            Session.DeleteRecords(Session.GetTableName(GetType()), new string[] { ColumnName(KeyProperty(GetType())) }, GetKeyValues());
        }

        public override string ToString()
        {
            // Shows the key value; a null key gives an empty string.
            return Convert.ToString(GetKeyValues()[0]);
        }
    }
}
