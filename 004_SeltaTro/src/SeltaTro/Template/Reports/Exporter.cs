/*
 * Exports the rows returned by a stored report's SQL as CSV to a file or stream. The Oid overloads
 * look the report up in the Reports table, and the file overloads open a new file and pass its
 * stream on. Export applies the report's Filter as a WHERE clause, may offer to delete the
 * matching records from the linked table, and confirms in a dialog. SilentExport runs the bare SQL
 * with no dialogs.
 */
using System;
using System.Data;
using System.IO;
using SeltaTro.Data;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Reports
{
    public static class Exporter
    {
        public static void Export(Guid Oid, string Filename)
        {
            // The file is removed and created anew before the report is checked, so a report
            // failing with no SQL or no rows leaves an empty file behind.
            if (File.Exists(Filename))
                File.Delete(Filename);

            // CreateNew throws if the file exists again by this point; the using block closes the
            // stream once Export returns or throws.
            using (var Stream = new FileStream(Filename, FileMode.CreateNew))
            {
                Export(Oid, Stream);
            }
        }
        public static void Export(Guid Oid, Stream Stream)
        {
            var Report = ZendaliaApplication.Session.FindRecord("Reports", "Oid", Oid);
            Export(Report, Stream);
        }
        public static void Export(DataRow Report, string Filename)
        {
            if (File.Exists(Filename))
                File.Delete(Filename);

            using (var Stream = new FileStream(Filename, FileMode.CreateNew))
            {
                Export(Report, Stream);
            }
        }
        public static void SilentExport(DataRow Report, string Filename)
        {
            if (File.Exists(Filename))
                File.Delete(Filename);

            using (var Stream = new FileStream(Filename, FileMode.CreateNew))
            {
                SilentExport(Report, Stream);
            }
        }
        public static void SilentExport(DataRow Report, Stream Stream)
        {
            // Unlike Export, this method ignores the Filter column and shows no dialog.
            if (Report.IsNull("SQL"))
                throw new Exception("Report SQL not set");
            var _sql = Report["SQL"].ToString();
            var exportData = ZendaliaApplication.Repository.session.GetRecords(_sql);
            if (exportData == null || exportData.Rows.Count < 1)
            {
                throw new Exception("No data is ready to export");
            }

            using (var export = new SeltaTro.Data.CSVExport())
            {
                export.ExportData(exportData, Stream);
            }
        }
        public static void Export(DataRow Report, Stream Stream)
        {
            if (Report.IsNull("SQL"))
                throw new Exception("Report SQL not set");
            var _sql = Report["SQL"].ToString();
            string _filter;
            if (!Report.IsNull("Filter"))
            {
                _filter = Report["Filter"].ToString();
                // The filter is applied only when the column is non-null and non-empty, and it is
                // appended as is after WHERE.
                if (!string.IsNullOrEmpty(_filter))
                {
                    _sql = string.Format("{0} WHERE {1}", _sql, Report["Filter"]);
                }
            }

            var exportData = ZendaliaApplication.Repository.session.GetRecords(_sql);
            if (exportData == null || exportData.Rows.Count < 1)
            {
                throw new Exception("No data is ready to export");
            }

            using (var export = new SeltaTro.Data.CSVExport())
            {
                export.ExportData(exportData, Stream);
            }
            // This runs only after the CSV has been written, so the user is asked about clearing
            // data that was just exported.
            if (!Report.IsNull("Table"))
            {
                var _table = ZendaliaApplication.Session.FindRecord("Tables", "Oid", Report["Table"]);
                if (_table != null)
                {
                    var clear = frmDialog.Instance.ShowMessage("CLEAR DATA?", string.Format("CLEAR ALL RECORDS FROM TABLE '{0}'?", _table["Name"]), "Yes", "No");
                    if (clear == "Yes")
                    {
                        // Doubling any ']' keeps the table name inside the brackets. A null Filter
                        // converts to an empty string here, so the delete then covers the whole
                        // table.
                        _sql = string.Format("DELETE FROM [{0}]", _table["Name"].ToString().Replace("]", "]]"));
                        _filter = Report["Filter"].ToString();
                        if (!string.IsNullOrEmpty(_filter))
                        {
                            _sql = string.Format("{0} WHERE {1}", _sql, Report["Filter"]);
                        }

                        ZendaliaApplication.Repository.session.ExecSQL(_sql);
                    }
                }
            }

            frmDialog.Instance.ShowMessage("Export Data", "Export complete.", "OK");
        }
    }
}
