/*
 * Base class for exporters and importers that move lists of objects or DataTables to and from
 * files or streams. Subclasses implement the ExportData and ImportData overloads. The base class
 * supplies reflection helpers for them: GetColumns builds ordered column descriptions from the
 * VisibleInExport and ExportList attributes on public properties, and GetProperty and SetProperty
 * read and write those properties by name. FindObject uses the key property names returned by
 * GetImportKeys to find an existing item. CheckFilePath and ValidateDestination settle where a
 * file goes before it is written, and Columns and IncludeHeader hold settings shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.IO;
using SeltaTro.Template.Forms;
using System.Data;
using System.Data.Sql;
using SeltaTro.Garvevo;

namespace SeltaTro.Data
{
    public abstract class BaseExport : IDisposable
    {
        private bool disposed;
        private List<ExportColumn> _Columns;

        protected List<ExportColumn> Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }

        /// <summary>
        /// The flag is only set inside Dispose(bool), so an override that skips the base call
        /// leaves it false and every later Dispose call runs the override again.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                Dispose(true);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            disposed = true;
        }

        public abstract bool ExportData<T>(List<T> data, string filename);

        public abstract bool ExportData<T>(List<T> data, Stream stream);

        public abstract bool ExportData(DataTable table, string filename);

        public abstract bool ExportData(DataTable table, Stream stream);

        /// <summary>
        /// Import data into a list
        /// </summary>
        /// <typeparam name="T">Type used for import</typeparam>
        /// <param name="stream"></param>
        /// <returns></returns>
        public abstract bool ImportData<T>(Session session, Stream stream);

        /// <summary>
        /// Import data into a list
        /// </summary>
        /// <typeparam name="T">Type used for import</typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        public abstract bool ImportData<T>(Session session, string filename);

        /// <summary>
        /// Case-sensitive linear search on Caption that returns the column's position in the list,
        /// not its ColumnIndex, or -1 when no caption matches.
        /// </summary>
        protected int ColumnIndex(List<ExportColumn> columns, string ColumnName)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                ExportColumn column = columns[i];
                if (column.Caption == ColumnName) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 for an empty list, and ExportList columns (index -1) never raise it; for
        /// indexes 0, 3 and 1 the result is 3.
        /// </summary>
        protected int GetMaxColumnIndex(List<ExportColumn> columns)
        {
            int maxColumnIndex = -1;

            foreach (ExportColumn column in columns)
                if (column.ColumnIndex > maxColumnIndex)
                    maxColumnIndex = column.ColumnIndex;

            return maxColumnIndex;
        }

        protected string[] GetImportKeys<T>()
        {
            Type t = typeof(T);
            // The inherit flag lets a base class's ImportKey apply; a null result here makes
            // FindObject return default(T) because KeyColumns is null.
            ImportKey importKey = t.GetCustomAttributes(typeof(ImportKey), true).FirstOrDefault() as ImportKey;
            if (importKey == null) return null;

            return importKey.Keys;
        }

        protected List<ExportColumn> GetColumns<T>()
        {
            Type t = typeof(T);
            PropertyInfo[] pis = t.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            List<ExportColumn> columns = new List<ExportColumn>();
            foreach (PropertyInfo pi in pis)
            {

                // A property marked with both VisibleInExport and ExportList produces two separate
                // columns.
                if (Attribute.IsDefined(pi, typeof(VisibleInExport)))
                {

                    // Get the attributes into a list
                    object[] attributes = pi.GetCustomAttributes(typeof(VisibleInExport), true);

                    // First index will contain the VisibleInExport export attribute
                    if (attributes != null && attributes.Length > 0)
                    {
                        ExportColumn column = new ExportColumn();
                        VisibleInExport att = (VisibleInExport)attributes[0];

                        // An empty or null caption falls back to the property name, so a property
                        // Weight with no caption gets the header "Weight".
                        if (String.IsNullOrEmpty(att.Caption))
                            column.Caption = pi.Name;
                        else
                            column.Caption = att.Caption;

                        column.ColumnIndex = att.ColumnIndex;
                        column.DataFormat = att.DataFormat;

                        column.pi = pi;
                        columns.Add(column);

                    }
                }

                if (Attribute.IsDefined(pi, typeof(ExportList)))
                {

                    // Get the attributes into a list
                    object[] attributes = pi.GetCustomAttributes(typeof(ExportList), true);

                    // First index will contain the ExportList attribute
                    if (attributes != null && attributes.Length > 0)
                    {
                        ExportColumn column = new ExportColumn();
                        ExportList att = (ExportList)attributes[0];

                        column.Caption = att.DisplayMember;
                        // A fixed -1 places every ExportList column before all attribute-indexed
                        // columns with non-negative indexes once the list is sorted below.
                        column.ColumnIndex = -1;
                        column.DataFormat = att.DisplayFormat;

                        column.pi = pi;
                        column.ValueMember = att.ValueMember;

                        columns.Add(column);
                    }

                }
            }

            // OrderBy is stable, so columns sharing a ColumnIndex keep the order in which
            // GetProperties returned them.
            return (new List<ExportColumn>(columns.OrderBy(ec => ec.ColumnIndex)));
        }

        protected string CheckFilePath(string filename)
        {
            // Verifico se ho solo il nome del file, il chè presuppone
            // che la destinazione sia la cartella di default
            string ret = filename;
            // A bare name such as "data.csv" has an empty directory part. It then goes to the USB
            // drive if that folder exists, otherwise to "\Storage Card", otherwise to
            // ExternFolder, so "data.csv" with only a card present becomes "\Storage
            // Card\data.csv". Names that already contain a directory are returned unchanged.
            string path = Path.GetDirectoryName(filename);
            if (String.IsNullOrEmpty(path))
            {
                // percorso non passato, uso la cartella di default
                // che dovrebbe essere uno dei due esterni al dispositivo
                // verifico se c'è la chiavetta USB
                // Verifico se c'è la scheda microSD inserita
                // In caso contrario uso la USB OTG

                // Verifico se c'è la chiavetta USB
                if (Directory.Exists(ScaleManager.USBDrive))
                    ret = Path.Combine(ScaleManager.USBDrive, ret);
                else
                {
                    // Verifico se c'è la scheda microSD inserita
                    if (Directory.Exists("\\Storage Card"))
                        ret = Path.Combine(@"\Storage Card\", ret);
                    else
                        ret = Path.Combine(ScaleManager.ExternFolder, ret); // uso la USB OTG
                }
            }
            return (ret);

        }

        /// <summary>
        /// Keys are paired with KeyColumns by position, so keys needs at least as many entries. An
        /// empty KeyColumns array never matches and yields default(T).
        /// </summary>
        protected T FindObject<T>(List<T> items, string[] KeyColumns, params object[] keys)
        {
            if (items == null || items.Count < 1 || KeyColumns == null || keys == null)
                return default(T);

            foreach (T item in items)
            {
                bool match = KeyColumns.Length > 0;
                for (int i = 0; i < KeyColumns.Length; i++)
                {
                    // How to retrieve the value
                    object value = GetProperty(item, KeyColumns[i]);

                    // Object.Equals needs matching boxed types: an int 5 key does not equal a long
                    // 5 property, and TimeSpan properties compare as seconds because GetProperty
                    // converts them.
                    if (!Object.Equals(value, keys[i]))
                        match = false;
                }
                if (match)
                    return item;
            }
            return default(T);
        }

        /// <summary>
        /// Only public properties are found by name, and a missing property returns null rather
        /// than throwing.
        /// </summary>
        protected virtual object GetProperty(object item, string Name)
        {
            if (item == null) return null;
            Type type = item.GetType();

            PropertyInfo pi = type.GetProperty(Name);
            if (pi == null) return null;

            // export as seconds
            if (pi.PropertyType == typeof(TimeSpan))
            {
                TimeSpan value = (TimeSpan)pi.GetValue(item, null);
                return value.TotalSeconds;
            }

            return pi.GetValue(item, null);
        }

        protected virtual void SetProperty(object item, string name, object value)
        {
            if (item == null) return;
            Type type = item.GetType();

            PropertyInfo pi = type.GetProperty(name);
            // An unknown property name is ignored silently, so an unmatched column leaves the item
            // untouched.
            if (pi != null)
            {
                // Import time span
                if (pi.PropertyType == typeof(TimeSpan) && value is double)
                {
                    TimeSpan ts = TimeSpan.FromSeconds((double)value);
                    pi.SetValue(item, ts, null);
                    return;
                }

                pi.SetValue(item, value, null);
            }
        }

        /// <summary>
        /// Defaults to true, so a caption row is written unless a caller turns it off.
        /// </summary>
        private bool _IncludeHeader = true;
        /// <summary>
        /// Specify whatever the first row should contain
        /// caption for the data or not
        /// </summary>
        public bool IncludeHeader
        {
            get { return _IncludeHeader; }
            set { _IncludeHeader = value; }
        }

        protected bool ValidateDestination(string filename)
        {
            string filepath = Path.GetDirectoryName(filename);
            // The dialog repeats until the folder appears or the user picks Cancel; OK only
            // rechecks, and the loop blocks the calling thread meanwhile. An existing folder
            // returns true without any prompt.
            while (!Directory.Exists(filepath))
            {
                string title = "Not Found";
                string text = "The specified path could not be found. If you just inserted the USB Flash Drive or SD card please wait a moment and try again.";
                string res = frmDialog.Instance.ShowMessage(title, text, "OK", "Cancel");
                if (res == "Cancel") return false;
            }

            return true;
        }
    }
}
