/*
 * Exports lists of objects to a spreadsheet file or stream, and imports spreadsheet rows back into
 * session objects. It does this through a library assembly loaded by reflection, and only on
 * Windows CE. The assembly, its type and a single workbook instance are static, so every
 * ExcelExport shares one workbook. Each cell, format and file operation goes through InvokeMethod
 * on that shared instance. On other platforms nothing is loaded: CreateExport then returns false,
 * and InvokeMethod returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using SeltaTro.Utility;

namespace SeltaTro.Data
{
    public class ExcelExport : BaseExport
    {
        /// <summary>
        /// Set at most once by LoadAssembly and shared by all instances, together with interop_type
        /// and xls.
        /// </summary>
        private static Assembly xls_assembly = null;
        private static Type interop_type = null;
        private static Object xls;
        private BackgroundWorker worker;

        public override bool ExportData(DataTable table, string filename)
        {
            throw new Exception("Not implemented");
        }

        public override bool ExportData(DataTable table, Stream stream)
        {
            throw new Exception("Not implemented");
        }

        public ExcelExport()
        {
            System.Diagnostics.Trace.WriteLine("Creating ExcelExport");
            // Each construction calls LoadAssembly, but only the first call on Windows CE does
            // work, because it is guarded by xls_assembly being null.
            LoadAssembly();              
        }

        public static void LoadAssembly()
        {
            // On any platform other than Windows CE this block is skipped, so all three static
            // fields stay null.
            if (xls_assembly == null && Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                System.Diagnostics.Trace.WriteLine("Loading FlexCF assembly");
                xls_assembly = Assembly.LoadFrom("ZENDALIA_FlexCF.dll");
                if (xls_assembly == null)
                {
                    System.Diagnostics.Trace.Write("Assembly not found");
                }
                else
                {
                    interop_type = xls_assembly.GetType("FlexCel.XlsAdapter.XlsFile");
                    if (interop_type == null)
                    {
                        System.Diagnostics.Trace.WriteLine("Type not found");
                    }
                    else
                    {
                        // Creates the single workbook object that every later InvokeMethod,
                        // GetProperty and SetProperty call works on.
                        xls = Activator.CreateInstance(interop_type);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the method by the exact runtime types of the arguments; for example,
        /// ("SetCellValue", 1, 2, "Name") looks for a method taking (Int32, Int32, String). Callers
        /// in this class skip null values before calling, because each argument's GetType() is
        /// called. The method returns null without invoking anything when the type was never
        /// loaded, and it throws when no method matches.
        /// </summary>
        public static Object InvokeMethod(string MethodName, params Object[] parameters)
        {
            if (interop_type == null)
            {
                System.Diagnostics.Trace.WriteLine("Cannot invoke " + MethodName);
                return null;
            }
            MethodInfo m;
            if (parameters != null && parameters.Length > 0)
            {
                List<Type> ptyps = new List<Type>();
                for (int I = 0; I < parameters.Length; I++)
                {
                    ptyps.Add(parameters[I].GetType());
                }
                m = interop_type.GetMethod(MethodName, ptyps.ToArray());
            }
            else
            {
                m = interop_type.GetMethod(MethodName);
            }
            if (m == null)
            {
                throw new Exception(
                    string.Format("Method '{0}' not found", MethodName));
            }

            System.Diagnostics.Trace.WriteLine(
                String.Format("{0}({1})", MethodName, parameters.ToString()));
            return m.Invoke(xls, parameters);
        }

        /// <summary>
        /// Reads a public property by name from the item's runtime type. It throws on a null item,
        /// an empty name or an unknown property, so a column name that does not match a property
        /// stops the whole export or import.
        /// </summary>
        protected virtual object GetProperty(object item, string Name)
        {
            if (item == null)
                throw new Exception("Null item");
            if (String.IsNullOrEmpty(Name))
                throw new Exception("Missing property name");
            PropertyInfo p = item.GetType().GetProperty(Name);
            if (p == null)
                throw new Exception(String.Format("Property {0} not found", Name));
            return p.GetValue(item, null);
        }

        /// <summary>
        /// Works like GetProperty but writes; the value has to be assignable to the property's
        /// type, so a cell value read during import must already have that type.
        /// </summary>
        protected virtual void SetProperty(object item, string Name, object Value)
        {
            if (item == null)
                throw new Exception("Null item");
            if (String.IsNullOrEmpty(Name))
                throw new Exception("Missing property name");
            PropertyInfo p = item.GetType().GetProperty(Name);
            if (p == null)
                throw new Exception(String.Format("Property {0} not found", Name));
            p.SetValue(item, Value, null);
        }

        /// <summary>
        /// Checks the destination, builds the sheet and then saves to the file. Any exception is
        /// shown in a message box and turned into false, so this call needs a UI thread.
        /// </summary>
        public override bool ExportData<T>(List<T> data, string filename)
        {
            try
            {
                if (!this.ValidateDestination(filename)) return false;

                if (this.CreateExport<T>(data))
                {
                    InvokeMethod("Save", filename);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike the file overload, this one has no destination check before building and saving
        /// to the stream.
        /// </summary>
        public override bool ExportData<T>(List<T> data, Stream stream)
        {
            try
            {
                if (this.CreateExport<T>(data))
                {
                    InvokeMethod("Save", stream);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false when the workbook or the format enum is missing. The "v2003" member is
        /// parsed case-insensitively, and the workbook is then started with NewFile and sheet 1 is
        /// made active. Rows are 1-based: with IncludeHeader the captions take row 1 and data
        /// starts at row 2; otherwise data starts at row 1.
        /// </summary>
        private bool CreateExport<T>(List<T> data)
        {
            if (xls == null) return false;
            Type typ = xls_assembly.GetType("FlexCel.Core.TExcelFileFormat");
            if (typ == null) return false;
            Object val = Enum.Parse(typ, "v2003", true);
            val = Convert.ChangeType(val, typ, null);
            InvokeMethod("NewFile", 1, val);
            SetProperty(xls, "ActiveSheet", 1);
            List<ExportColumn> columns = GetColumns<T>();
            List<ExportColumn> sub_columns = new List<ExportColumn>();
            int row_no = 1;
            if (this.IncludeHeader)
            {
                for (int I = 0; I < columns.Count; I++)
                {
                    // Columns with a negative ColumnIndex get no header cell.
                    if (columns[I].ColumnIndex > -1)
                        InvokeMethod(
                            "SetCellValue", row_no, columns[I].ColumnIndex, columns[I].Caption);
                }
                row_no += 1;
            }

            foreach (T item in data)
            {
                for (int I = 0; I < columns.Count; I++)
                {
                    ExportColumn column = columns[I];
                    object val2 = column.pi.GetValue(item, null);
                    // Null values are skipped, which leaves the cell empty and keeps null out of
                    // InvokeMethod.
                    if (val2 == null) continue;
                    // A generic list value is spread over dynamic columns. For each sub item, the
                    // property named by the column's Caption gives the header key, which must be a
                    // string, and the property named by ValueMember gives the cell value.
                    if (val2 is System.Collections.IList
                        && val2.GetType().IsGenericType)
                    {
                        System.Collections.IList sub_list =
                            (System.Collections.IList)val2;

                        foreach (object sub_item in sub_list)
                        {
                            string key = (string)GetProperty(sub_item, column.Caption);
                            object value = GetProperty(sub_item, column.ValueMember);
                            if (key == null || value == null) continue;
                            int colidx = this.ColumnIndex(sub_columns, key);
                            ExportColumn sub_column;
                            if (colidx == -1)
                            {
                                sub_column = new ExportColumn();
                                sub_column.Caption = key;
                                sub_column.DataFormat = column.DataFormat;
                                // A new key is placed after the highest index so far. If the main
                                // columns reach 5, keys "A" and "B" get columns 6 and 7, and a
                                // later row with "A" reuses column 6.
                                if (sub_columns.Count == 0)
                                    sub_column.ColumnIndex = GetMaxColumnIndex(columns) + 1;
                                else
                                    sub_column.ColumnIndex = GetMaxColumnIndex(sub_columns) + 1;                               
                                sub_columns.Add(sub_column);

                                // A new dynamic column's caption is always written to row 1,
                                // whether or not IncludeHeader is set.
                                InvokeMethod(
                                    "SetCellValue", 1, sub_column.ColumnIndex, sub_column.Caption);
                            }
                            else
                                sub_column = sub_columns[colidx];

                            WriteValue(row_no, sub_column.ColumnIndex, sub_column, value);
                        }
                    }
                    else
                    {
                        WriteValue(row_no, column.ColumnIndex, column, val2);
                    }
                }
                // Advances one row per list item, even when every value in it was null.
                row_no += 1;
            }
            return true;
        }

        /// <summary>
        /// Writes the cell and then applies the column's DataFormat, if it has one.
        /// </summary>
        private void WriteValue(int row_no, int column_no, ExportColumn column, 
                                object value)
        {
            InvokeMethod("SetCellValue", row_no, column_no, value);

            if (!String.IsNullOrEmpty(column.DataFormat))
            {
                // A FormatId of -1 means the format is not yet registered. The first formatted
                // cell builds the format from the default format, registers it with AddFormat and
                // caches the returned id on the column, so later cells reuse it. Dynamic columns
                // copy only the DataFormat, so each registers its own id.
                if (column.FormatId == -1)
                {
                    object format = GetProperty(xls, "GetDefaultFormat");
                    SetProperty(format, "Format", column.DataFormat);
                    column.FormatId = (int)InvokeMethod("AddFormat", format);
                }
                InvokeMethod("SetCellFormat", row_no, column_no, column.FormatId);
            }
        }

        public override bool ImportData<T>(Session session, Stream stream)
        {
            // Opens the stream into the shared workbook and then runs the common import.
            InvokeMethod("Open", stream);
            return this.ImportData<T>(session);
        }

        public override bool ImportData<T>(Session session, string filename)
        {
            InvokeMethod("Open", filename);
            return this.ImportData<T>(session);
        }

        /// <summary>
        /// Returns one value per import key, in the same order as the keys. A key with no matching
        /// entry in Columns, or whose column has a negative index, yields null; otherwise the cell
        /// at that index in the given row is read.
        /// </summary>
        private object[] GetKeyValues(string[] ImportKeys, int RowIndex)
        {
            List<Object> ret = new List<object>();
            for (int I = 0; I < ImportKeys.Length; I++)
            {
                int colidx = this.ColumnIndex(this.Columns, ImportKeys[I]);
                if (colidx < 0 || this.Columns[colidx].ColumnIndex < 0)
                    ret.Add(null);
                else
                {
                   ret.Add(
                       InvokeMethod("GetCellValue", RowIndex, this.Columns[colidx].ColumnIndex));
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Needs at least one column and two rows, a header plus one data row; otherwise it returns
        /// false. Row 1 supplies the property names, which must be strings, in cols[1..colcnt], and
        /// slot 0 is unused.
        /// </summary>
        private bool ImportData<T>(Session session)
        {
            SetProperty(xls, "ActiveSheet", 1);
            int colcnt = (int)GetProperty(xls, "ColCount");
            int rowcnt = (int)GetProperty(xls, "RowCount");
            if (colcnt < 1 || rowcnt < 2) return false;

            string[] cols = new string[colcnt + 1];
            string[] ImportKeys = this.GetImportKeys<T>();
            Object v;
            for (int C = 1; C <= colcnt; C++)
            {
                v = InvokeMethod("GetCellValue", 1, C);
                if (v != null)
                    cols[C] = (string)v;
            }
            // Existing objects are loaded once. Each row is matched by the key values taken from
            // the configured ColumnIndex of each key, while the values it writes are placed by
            // header name, so the two can point at different columns.
            List<T> lst = session.GetObjects<T>();
            // Go through rows
            for (int R = 2; R <= rowcnt; R++)
            {
                SimpleObject item = 
                    this.FindObject<T>(lst, ImportKeys, this.GetKeyValues(ImportKeys, R)) as SimpleObject;
                if (item == null)
                {
                    // A row that matches no existing object creates a new one.
                    item = (SimpleObject)session.CreateObject<T>();
                }
                for (int C = 1; C <= colcnt; C++)
                {
                    if (!String.IsNullOrEmpty(cols[C]))
                    {
                        v = InvokeMethod("GetCellValue", R, C);
                        if (v != null)
                        {
                            // Every non-null cell under a named header is set on the property of
                            // the same name, so a header that does not name a property throws and
                            // stops the import.
                            SetProperty(item, cols[C], v);
                        }
                    }
                }
                // Each row is saved on its own, so rows saved before a later failure stay saved.
                item.Save();
            }
            return true;
        }
    }
}
