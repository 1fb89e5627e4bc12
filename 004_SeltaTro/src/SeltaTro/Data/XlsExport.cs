/*
 * Writes object lists through the CSV exporter, always to a file name whose extension is changed
 * to .csv.
 */
using System.Collections.Generic;
using System.IO;
using System.Data.Common;
using SeltaTro.Forms;

namespace SeltaTro.Data
{
    public class XlsExport:CSVExport
    {

        public override bool ExportData<T>(List<T> data, string filename)
        {
            string ext = System.IO.Path.ChangeExtension (filename,".csv");
            return base.ExportData <T> (data,ext);


        }

      
    }
}
