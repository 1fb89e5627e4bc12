/*
 * Writes DataTable rows or typed object lists as delimited text and reads such text back into
 * session objects. Each file-name overload resolves the path with CheckFilePath, replaces any
 * existing file, and hands a FileStream to the matching stream overload, which writes an optional
 * quoted header line and then one line per record. Import works the other way: the first line
 * names properties of T, and each later line is split, converted, matched to an existing object by
 * its key columns, and saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.Common;
using System.Diagnostics;

namespace SeltaTro.Data
{
    /// <summary>
    /// Writes one line per row or object. String, char, DateTime and TimeSpan values are quoted,
    /// all others bare unless they hold a comma or tab. Import reads the same layout back,
    /// accepting comma or tab between fields.
    /// </summary>
    public class CSVExport : BaseExport
    {
        public override bool ExportData(System.Data.DataTable table, string filename)
        {
            if (table == null) throw new Exception("Table missing");
            if (string.IsNullOrEmpty(filename)) throw new Exception ("File name missing");

            Trace.WriteLine("Export to file");

            string path = CheckFilePath(filename);

            // Deleting first lets FileMode.CreateNew succeed when the file already exists.
            if (File.Exists(path)) File.Delete(path);

            FileStream fs= new FileStream(path, FileMode.CreateNew);

            try
            {
                return ExportData(table, fs);
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// Write data contained in a datatable to a csv stream
        /// </summary>
        public override bool ExportData(DataTable table, Stream stream)
        {
            if (table == null) throw new Exception("Table missing");
            if (stream == null) throw new Exception("Invalid stream");

            Trace.WriteLine (string.Format("Export {0} records to stream", table.Rows.Count));

            string line = string.Empty;
            // Disposing the writer also closes the caller's stream, so the stream cannot be
            // written to after this method returns.
            using (StreamWriter writer = new StreamWriter(stream))
            {
                if (IncludeHeader)
                {
                    Trace.WriteLine ("Write column headers");

                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        // Every caption is wrapped in double quotes, with commas between them and
                        // none at the end; captions Name and Qty give "Name","Qty".
                        line = string.Format("{0}\"{1}\"", line, table.Columns[i].Caption);
                        if (i < table.Columns.Count - 1) line += ',';
                    }
                    writer.WriteLine(line);
                    Trace.WriteLine(line);
                }
                Trace.WriteLine("\r\nBefore Loop\r\n");
                // Rows are written in the table's Rows order, so a sort or filter on its
                // DefaultView has no effect on the output.
                foreach (DataRow row in table.Rows)
                {
                    Trace.WriteLine("Before Export Rowr\r\n");
                    ExportRow(row, writer);

                }
            }

            return true;
        }

        /// <summary>
        /// Export a single records to csv file
        /// </summary> 
        private void ExportRow(DataRow row, StreamWriter writer)
        {
            Trace.WriteLine("Starting Export Row\r\n");
            DataColumnCollection columns = row.Table.Columns;
            Trace.WriteLine("After row.Table.Columns");
            string line = string.Empty;
            string val = string.Empty;

            for (int i = 0; i < columns.Count; i++)
            {
                DataColumn column = columns[i];
                Trace.WriteLine("After DataColumn");
                // A database null comes back as DBNull.Value, not null, so it passes the null test
                // below and formats as an empty string; for a string-like column that writes a
                // pair of quotes.
                object obj = row[column];
                Trace.WriteLine("After row{column]");
                Type dataType =column.DataType;

                Trace.WriteLine("After dataType");

                // These four types are always quoted, so their text may hold commas or tabs;
                // GetNextValue strips the quotes again on import.
                bool isStringField = dataType == typeof (string) || 
                    dataType == typeof(char) || 
                    dataType == typeof(DateTime) || 
                    dataType == typeof (TimeSpan);

                Trace.WriteLine("After isStringField");
                if (obj != null)
                {
                    object v = column.ExtendedProperties["DataFormat"];
                    string s = string.Empty;
                    if (v != null) s = v.ToString();
                    Trace.WriteLine("After ExtendedProperties");
                    if (string.IsNullOrEmpty(s))
                        val = string.Format("{0}", obj);
                    else
                    {
                        // Braces are doubled to escape them, so a DataFormat of F2 builds {0:F2}
                        // and 3.14159 is written as 3.14.
                        string format = string.Format("{{0:{0}}}",s);
                        val = string.Format(format, obj);
                    }

                    // Other types are quoted only when their text holds a delimiter: formatted
                    // with N2 in a culture that groups with commas, 1234.5 becomes 1,234.50 and is
                    // quoted so it stays one field.
                    if (isStringField || val.IndexOfAny(new char[] { ',', '\t' }) >= 0)
                        line = string.Format("{0}\"{1}\"", line, val);
                    else
                        line = string.Format("{0}{1}", line, val);
                }
                // The separator follows every column but the last even when a value is skipped, so
                // each line keeps the column count; an empty middle of three gives a,,b.
                if (i < columns.Count - 1) line += ",";
            }
            writer.WriteLine(line);
            Trace.WriteLine (line);
        }


        public override bool ExportData<T>(List<T> data, string filename)
        {
            string path = CheckFilePath(filename);

            if (File.Exists(path)) File.Delete(path);

            FileStream fs = new FileStream(path, FileMode.CreateNew);

            try
            {
                return ExportData(data, fs);
            }
            finally
            {
                fs.Close();
                fs.Dispose();
            }

      
        }

        /// <summary>
        /// Read a section of line respecting commas inside strings
        /// </summary>
        private string GetNextValue(string line, out  string value)
        {
            // Takes one field from the front of line, returning it through value and returning the
            // text after its delimiter; an empty or null line gives an empty value and comes back
            // unchanged.
            if (string.IsNullOrEmpty (line)) 
            {
                value = string.Empty;
                return line;
            }

            char[] delimiters = new char[] { ',', '\t' };
            string buffer = line;
            Trace.WriteLine (buffer);
            // check if field is a string
            if (buffer[0] == '"')
            {
                // remove leading quote
                buffer = buffer.Remove (0,1);
                Trace.WriteLine (buffer);

                // find ending quote
                int i = buffer.IndexOf ('"');

                // A quote closes the field only when it is the last character or is followed by a
                // comma or tab, so other quotes stay in the value. For "a"b",c the first inner
                // quote is followed by b, the search moves on, and the value is a"b.
                while (i >= 0 && i < buffer.Length -1 && buffer[i+1] != ',' && buffer[i+1] != '\t')
                {
                     i = buffer.IndexOf ('"', i+1);
                }

                if (i >= 0)
                {
                   value= buffer.Substring (0,i);
                    // Removes the value and its closing quote; the following delimiter is removed
                    // by the search below, so a"b",c becomes ,c and then c.
                    buffer = buffer.Remove (0,value.Length + 1);
                }
                else 
                    value= string.Empty;

                i = buffer.IndexOfAny (delimiters);

                if (i >= 0)
                    buffer = buffer.Remove (0,i+1);
            }
            else 
            {
                // An unquoted field ends at the first comma or tab, so 12,34 gives 12 and returns
                // 34; with no delimiter the whole buffer is the value and nothing remains.
                int i = buffer.IndexOfAny (delimiters);
                if (i >= 0)
                {
                value = buffer.Substring(0, i);
                buffer = buffer.Remove(0, i + 1);
                }
                else
                {
                value = buffer;
                buffer = string.Empty;
                }


            }
            Trace.WriteLine (buffer);
            return buffer;
            
        }

        /// <summary>
        /// Get the individueal values within the linel
        /// </summary>
        private List<string> SplitLine (string line)
        {
            // Trim also strips leading and trailing tabs, so on a tab-separated line an empty
            // first or last field is dropped before splitting; an empty line yields no values.
            string t = line.Trim ();
            List<string> values = new List<string>();

            while (!string.IsNullOrEmpty(t))
            {
                string s;
                // For a,b, the passes return a, then b with nothing left over, and the trailing
                // comma then adds an empty third field.
                string rest = GetNextValue (t, out s);
                values.Add(s);
                // A delimiter at the very end leaves one more, empty, field.
                if (rest.Length == 0 && (t.EndsWith(",") || t.EndsWith("\t"))) values.Add(string.Empty);
                t = rest;
            }
            return values;
        }

        /// <summary>
        /// Returns the parsed values of the key columns in ImportKeys order, each found by exact,
        /// case-sensitive header name and taken from the same position in values.
        /// </summary>
        private object[] GetKeyValues(string[] ImportKeys, List<string> columns, List<object> values)
         {
             List<object> keyValues = new List<object>();

             for (int i = 0; i < ImportKeys.Length; i++)
             {
                 string key = ImportKeys[i];
                 int index = columns.IndexOf(key);
                if (index < 0) throw new Exception (string.Format("Key column '{0}' not found", key));
                 object v = values[index];
                 keyValues.Add (v);
             }

             return keyValues.ToArray ();

         }

        private List<object> GetValues<T>(List<string> columns, string line)
        {
            List<string> valueStrings = SplitLine (line);
            string msg;
            // A line whose field count differs from the header is rejected and ends the whole
            // import; a blank line splits to no fields and fails here too.
            if (columns.Count != valueStrings.Count)
            {
                msg = string.Format ("Improperly formatted line.\r\nLine: {0}\r\nExpected: {1}", line, string.Join(",", columns.ToArray()));
                throw new Exception (msg);
            }
            List<object> values = new List<object>();
            Type objectType = typeof(T);
            for (int i = 0; i < columns.Count; i++)
            {
                string columnName = columns[i];
                 // Each header must exactly name a public property of T, and that property's type
                 // decides the conversion.
                 System.Reflection.PropertyInfo pi = objectType.GetProperty(columnName);

                if (pi == null) throw new Exception (string.Format ("Property '{0}' does not exist in type '{1}'", columnName, objectType.Name));

                try
                {
                    // An empty field becomes null, which ImportData treats as leaving the property
                    // unchanged.
                    if (string.IsNullOrEmpty (valueStrings[i]))
                        values.Add (null);
                    else
                        values.Add(Convert.ChangeType(valueStrings[i],pi.PropertyType,null));
                }
                catch (Exception ex)
                {
                    // Only the inner exception's message is kept, together with the column name
                    // and raw text, so the user can see which field failed.
                    msg = string.Format ("Error reading property '{0}' value: {1}.\r\nMessage: {2}", columnName, valueStrings[i], ex.Message);
                    throw new Exception (msg);
                }
                 
            }
            return values;
        }


        /// <summary>
        /// Works line by line: it updates the object whose key values match, or creates a new one,
        /// and saves it before reading the next line.
        /// </summary>
        public override bool ImportData<T>(Session session, System.IO.Stream stream)
        {
            // Length and the Seek below need a seekable stream; a zero-length stream is rejected
            // before anything is read.
            if (stream.Length < 1) throw new Exception ("Empty file/stream");

            // seek to beginning of file
            stream.Seek (0, SeekOrigin.Begin);

            string[] keys = this.GetImportKeys<T> ();
            if (keys == null) throw new Exception (string.Format ("No import key specified for type '{0}'", typeof (T).Name));

            // Existing objects are loaded once, before any line is read, and each FindObject call
            // searches this list.
            List<T> data = session.GetObjects<T> ();
            

            using (StreamReader reader = new StreamReader (stream))
            {
             // read header
                string line = reader.ReadLine ();
               List<string> headers= SplitLine (line);
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine ();
                    // A malformed line throws here and ends the import, after Save has already
                    // been called for every earlier line.
                    List<object> values = this.GetValues<T>(headers, line);
                    SimpleObject so = null;
                    try
                    {
                        // Key lookup errors, such as a key column missing from the header, are
                        // shown to the user and the line is then handled as new, so such a file
                        // creates a new object for every line.
                        object[] keyValues = this.GetKeyValues(keys, headers, values);
                        so= this.FindObject<T> (data, keys, keyValues) as SimpleObject;
                    }
                    catch (Exception ex){SeltaTro.Forms.ErrorDialog.ShowException (ex);}
                    

                    if (so == null)
                    {
                        so = session.CreateObject<T> () as SimpleObject;
                       
                    }

                    for (int i = 0; i < headers.Count; i++)
                    {
                        // Null values are skipped, so on a matched object an empty field keeps the
                        // value it already had.
                        if (values[i] != null)
                        SetProperty(so, headers[i], values[i]);
                    }
                so.Save ();
                }
                
            }
            return true;
        }

        public override bool ImportData<T>(Session session, string filename)
        {
            string path = CheckFilePath(filename);
            if (!File.Exists(path)) throw new Exception (string.Format ("'{0}' not found.", path));

            // Disposing the reader in the stream overload also closes fs; this finally releases it
            // when that overload throws before its reader exists, as for an empty file.
            FileStream fs= new FileStream (path, FileMode.Open);
            try
            {

                return ImportData<T>(session, fs);
            }
            finally 
            { 
                fs.Dispose (); 
            }
        }

        public override bool ExportData<T>(List<T> data, Stream stream)
        {
            Trace.WriteLine (string.Format ("Export {0} records to stream", data.Count));

            string line = string.Empty;
            using (StreamWriter writer = new StreamWriter(stream))
            {
                List<ExportColumn> columns = this.GetColumns<T>();

                if (IncludeHeader)
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        line = string.Format("{0}\"{1}\"", line, columns[i].Caption);
                        if (i < columns.Count - 1) line += ',';
                    }
                    writer.WriteLine(line);
                    Trace.WriteLine(line);
                    
                }
                    foreach (T item in data)
                    {
                        line = string.Empty;
                        string val = string.Empty;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            ExportColumn column = columns[i];
                            // Unlike the DataTable path, a missing value is a real null here, so
                            // the field is left empty with no quotes, even for a string property.
                            object obj = column.pi.GetValue (item,null);
                            Type dataType = column.pi.PropertyType;

                            bool isStringField = dataType == typeof(string) ||
                                dataType == typeof(char) ||
                                dataType == typeof(DateTime) ||
                                dataType == typeof(TimeSpan);

                            if (obj != null)
                            {
                                // DataFormat on the column works like the DataFormat extended
                                // property and is built into {0:format} the same way.
                                if (string.IsNullOrEmpty(column.DataFormat))
                                    val = string.Format("{0}", obj);
                                else
                                {
                                    string format = string.Format("{{0:{0}}}", column.DataFormat);
                                    val = string.Format(format, obj);
                                }

                                if (isStringField || val.IndexOfAny(new char[] { ',', '\t' }) >= 0)
                                    line = string.Format("{0}\"{1}\"", line, val);
                                else
                                    line = string.Format("{0}{1}", line, val);
                            }
                            if (i < columns.Count - 1) line += ",";
                        }
                        writer.WriteLine(line);
                        Trace.WriteLine(line);

                }
            }

            return true;
        }
    }
}
