/*
 * Holds the state passed around during a data sync job, a column mapping, and reflection helpers
 * that build and copy objects. DataSyncJobEventArgs carries the owning DataSync, the current job,
 * the local and remote tables, an error, and a Skip flag that handlers may set; only Sync is
 * read-only. CloneHelper copies public properties between objects by name and skips NonPersistent
 * ones. It recurses into class-typed properties, and TimeSpans travel as seconds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;

namespace SeltaTro.Data
{
    public class DataSyncJobEventArgs
    {
        private DataSync _Sync;
        private Exception _Error;
        private DataSyncJob _Job;
        private DataTable _Local;
        private DataTable _Remote;
        private Boolean _Skip;

        public DataSyncJobEventArgs(DataSync sync)
        {
            _Sync = sync;
            // A new instance starts unskipped and without tables; Error and Job stay null until
            // assigned.
            Skip = false;
            Local = null;
            Remote = null;
        }

        public Exception Error
        {
            get
            {
                return _Error;
            }
            set
            {
                _Error = value;
            }
        }

        public DataSyncJob Job
        {
            get
            {
                return _Job;
            }
            set
            {
                _Job = value;
            }
        }

        public DataTable Local
        {
            get
            {
                return _Local;
            }
            set
            {
                _Local = value;
            }
        }

        public DataTable Remote
        {
            get
            {
                return _Remote;
            }
            set
            {
                _Remote = value;
            }
        }

        public Boolean Skip
        {
            get
            {
                return _Skip;
            }
            set
            {
                _Skip = value;
            }
        }

        public DataSync Sync
        {
            get
            {
                return this._Sync;
            }
        }
    }

    public class DataSyncColumn
    {
        private String _ColumnName;
        private String _MapTo;

        public DataSyncColumn(String columnName)
        {
            _ColumnName = columnName;
        }

        public String ColummName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                _ColumnName = value;
            }
        }

        /// <summary>
        /// MapTo stays null until set; the constructor sets only the column name.
        /// </summary>
        public String MapTo
        {
            get
            {
                return _MapTo;
            }
            set
            {
                _MapTo = value;
            }
        }
    }

    public class CloneHelper
    {
        public static Object CreateInstance(Type t, params Object[] args)
        {
            // The constructor is matched by the runtime types of the arguments, so a call with no
            // arguments needs a public parameterless constructor.
            Type[] arguments = new Type[args.Length];

            for (int i = 0; i < args.Length; i++)
                arguments[i] = args[i] == null ? null : args[i].GetType();

            ConstructorInfo ci = t.GetConstructor(arguments);

            // When no constructor matches, a DBException names the type.
            if (ci == null)
                throw new DBException(String.Format("Matching constructor not found in type '{0}'", t.Name));

            return ci.Invoke(args);
        }

        public static void CloneObject(Object Source, object Destination)
        {
            // Only public instance properties of the source are read, and each is matched to a
            // destination property by name, so the two types need not be related.
            PropertyInfo[] propertiesInfo = Source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo pi in propertiesInfo)
            {
                // Each property is copied inside its own try, so a failure is traced and the
                // remaining properties are still copied.
                try
                {
                    if (Attribute.IsDefined(pi, typeof(NonPersistent)))
                        continue;
                    PropertyInfo dpi = Destination.GetType().GetProperty(pi.Name);
                    if (dpi == null || Attribute.IsDefined(dpi, typeof(NonPersistent)))
                        continue;
                    Object Value = GetProperty(Source, pi);
                    // Class-typed properties other than strings are not reassigned. Their contents are copied into
                    // the object the destination already holds.
                    if (dpi.PropertyType.IsClass && dpi.PropertyType != typeof(String))
                    {
                        // A null source value or destination value makes the recursive call throw;
                        // the catch below traces it and leaves that property unchanged.
                        Object tDest = GetProperty(Destination, dpi);
                        CloneObject(Value, tDest);
                    }
                    else
                        SetProperty(Destination, dpi, Value);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }

        }

        public static T CloneObject<T>(Object Source)
        {
            // T is built by CreateInstance with no arguments, so it needs a public parameterless
            // constructor.
            T Destination = (T)CreateInstance(typeof(T));
            CloneObject(Source, Destination);
            return Destination;
        }

        protected static Object GetProperty(Object Source, PropertyInfo pi)
        {
            if (pi == null)
                return null;
            // A TimeSpan is read as total seconds, as a double: 1:30 becomes 90.0. SetProperty
            // turns the number back into a TimeSpan, so TimeSpans round-trip.
            if (pi.PropertyType == typeof(TimeSpan))
            {
                TimeSpan ts = (TimeSpan)pi.GetValue(Source, null);
                return ts.TotalSeconds;
            }
            else
                return pi.GetValue(Source, null);
        }

        protected static void SetProperty(Object Destination, PropertyInfo pi, Object Value)
        {
            // A null value is skipped, and the destination property keeps its current value.
            if (Value == null)
                return;
            if (pi != null)
            {
                // A Nullable target is converted to its underlying type, because
                // Convert.ChangeType cannot target Nullable<T>: a value for an int? property goes
                // through typeof(int).
                if (pi.PropertyType == typeof(TimeSpan))
                    pi.SetValue(Destination, TimeSpan.FromSeconds(Convert.ToDouble(Value)), null);
                else
                    pi.SetValue(Destination, Convert.ChangeType(Value, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType, null), null);
            }
        }
    }
}
