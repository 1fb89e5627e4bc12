using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Renvaren.Controls.OutlookControls;
using System.Globalization;
using DorteTor;

namespace CbWeightViewer.MetroLog
{
  /// <summary>
  /// Static helper that writes configuration log lines and parses the log files into a header table
  /// and a detail table for the viewer. All writes are serialised through syncObject.
  /// </summary>
  internal static class ConfigurationLogger
  {
    /// <summary>
    /// File name of the configuration log.
    /// </summary>
    const string pFileName = "ConfigurationLog.txt";
    const string pMetroFileName = "MetroConfigurationLog.txt";
    /// <summary>
    /// Shared by every WriteLog call so that lines from concurrent writers are never interleaved in
    /// the file.
    /// </summary>
    static readonly object syncObject = new object();
    /// <summary>
    /// Name of the column 'DateTime' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameDateTime = "DateTime";
    /// <summary>
    /// Name of the column 'Operation' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameOperation = "Operation";
    /// <summary>
    /// Name of the column 'User' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameUser = "User";
    /// <summary>
    /// Name of the column 'Parameter' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameParameter = "Parameter";
    /// <summary>
    /// Name of the column 'Metro' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameMetro = "Metro";
    /// <summary>
    /// Name of the column 'Original' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameOriginal = "Original";
    /// <summary>
    /// Name of the column 'Current' to be logged in the Log DataSet.
    /// </summary>
    internal const string ColNameCurrent = "Current";
    /// <summary>
    /// Name of the column 'ID' - Primary column in the Header table of the Log log DataSet.
    /// </summary>
    internal const string ColNameHeaderId = "ID";
    /// <summary>
    /// Name of the column 'Row number' - Supporting 'Primary' column in the Detail table of the Log log DataSet.
    /// </summary>
    internal const string ColNameRowNr = "RowNr";
    /// <summary>
    /// Name of the column 'Header_ID' - Foreign column in the Detail table of the Log log DataSet.
    /// </summary>
    internal const string ColNameDetailHeaderId = "Header_ID";
    /// <summary>
    /// String value a log row contains after row number and date values.
    /// </summary>
    const string TagOperation = "OPERATION: ";
    /// <summary>
    /// String value a log row contains after row operation value.
    /// </summary>
    const string TagUser = "USER: ";
    /// <summary>
    /// String value a log column header row contains first in log file.
    /// </summary>
    const string TagCurrent = "Current:";
    /// <summary>
    /// String value a log column header row contains as second in log file.
    /// </summary>
    const string TagOriginal = "Original:";
    /// <summary>
    /// Format string for a log row header start including 'Place holders'.
    /// </summary>
    const string LogRowHeader = "{3} [{0}] OPERATION: {1} USER: {2}";
    /// <summary>
    /// String value a log parameter row contains first for Metro log file.
    /// </summary>
    internal const string TagMetro = "METRO";
    /// <summary>
    /// String value a log parameter row contains first for Component name.
    /// </summary>
    const string ComponentName = "Component";
    /// <summary>
    /// String value a log parameter row contains first for Instance name.
    /// </summary>
    const string InstanceName = "Instance";

    /// <summary>
    /// Opens the log for appending in the hidden system folder and creates the folder first if
    /// needed. A file left in the old system folder is moved only when the hidden folder has no
    /// file of that name, so an existing log is never replaced. AutoFlush sends each WriteLine to
    /// the file straight away.
    /// </summary>
    private static StreamWriter openFile(string filename)
    {
      if (!Directory.Exists(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder))
        Directory.CreateDirectory(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder);

      string oldFileName = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.OldSystemFolder, filename);
      string fileName = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder, filename);
      if (File.Exists(oldFileName) && !File.Exists(fileName))
        File.Move(oldFileName, fileName);

      StreamWriter result = File.AppendText(fileName);
      result.AutoFlush = true;

      return result;
    }

    /// <summary>
    /// Writes an entry into the configuration log file.
    /// </summary>
    /// <param name="eventString">Line to write into the configuration log.</param>
    /// <param name="metroBool">Is metro parameter?</param>
    public static void WriteLog(string eventString, bool metroBool)
    {
      lock (syncObject)
      {
        StreamWriter fs = null;
        try
        {
          DateTime now = DateTime.Now;
          string dt = now.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture);
          // Colons become dots, so the stamp reads "yyyy/MM/dd HH.mm". parseDateTime splits on
          // both characters.
          dt = dt.Replace(':', '.');
          string metroString = String.Empty;
          if (metroBool) // Metro write
          {
            fs = openFile(pMetroFileName);
            metroString = "METRO ";

          }
          else  // Standard write
          {
            fs = openFile(pFileName);
          }
          // Produces "<METRO >[<date>] OPERATION: <event> USER: " with an empty user. The parser
          // depends on the ']' and the two tags, so keep them in this order.
          fs.WriteLine(LogRowHeader, dt, eventString, String.Empty, metroString);
        }
        finally
        {
          fs.Close();
          fs.Dispose();
        }
      }
    }

    /// <summary>
    /// Writes an entry into the configuration log file.
    /// </summary>
    /// <param name="eventString">Line to write into the configuration log.</param>
    public static void WriteLog(string eventString)
    { 
      // Write a normal event log entry
      WriteLog(eventString, false);
    }

    /// <summary>
    /// Creates DataSet to be used by viewers.
    /// With a header row and detail rows linked with field "Header_ID".
    /// </summary>
    /// <param name="headerTable">Table for header rows.</param>
    /// <param name="detailTable">Table for detail rows.</param>
    private static void createLogDataset(DataTable headerTable, DataTable detailTable)
    {
      // Create a column called 'ID' in the 'Header' table.
      DataColumn colHeaderId = new DataColumn();
      // No DataRelation or key is defined. Detail rows point to their header only through the
      // value in Header_ID, which is taken from the parser's counter.
      colHeaderId.DataType = System.Type.GetType("System.Int32");
      colHeaderId.ColumnName = ColNameHeaderId;
      colHeaderId.AutoIncrement = false;
      colHeaderId.Caption = ColNameHeaderId;
      colHeaderId.ReadOnly = false;
      colHeaderId.Unique = false;
      // Add the 'ID' column to the Header table
      headerTable.Columns.Add(colHeaderId);

      // Create a column called 'Row Nr' in the 'Header' table.
      DataColumn colRowNr = new DataColumn();
      colRowNr.DataType = System.Type.GetType("System.Int32");
      colRowNr.ColumnName = ColNameRowNr;
      colRowNr.AutoIncrement = false;
      colRowNr.Caption = ColNameRowNr;
      colRowNr.ReadOnly = false;
      colRowNr.Unique = false;
      // Add the 'Row Nr' column to the Header table
      headerTable.Columns.Add(colRowNr);

      // Create a column called 'Metro' in the 'Header' table.
      // Indicator if row nr is a Metro row.
      DataColumn colMetro = new DataColumn();
      colMetro.DataType = System.Type.GetType("System.String");
      colMetro.ColumnName = ColNameMetro;
      colMetro.AutoIncrement = false;
      colMetro.Caption = ColNameMetro;
      colMetro.ReadOnly = false;
      colMetro.Unique = false;
      // Add the 'Metro' column to the Header table
      headerTable.Columns.Add(colMetro);

      // Create a column called 'Date Time' in the 'Header' table.
      DataColumn colDateTime = new DataColumn();
      colDateTime.DataType = System.Type.GetType("System.String");
      colDateTime.ColumnName = ColNameDateTime;
      colDateTime.AutoIncrement = false;
      colDateTime.Caption = ColNameDateTime;
      colDateTime.ReadOnly = false;
      colDateTime.Unique = false;
      // Add the 'Date Time' column to the Header table
      headerTable.Columns.Add(colDateTime);

      // Create a column called 'Operation' in the 'Header' table.
      DataColumn colOperation = new DataColumn();
      colOperation.DataType = System.Type.GetType("System.String");
      colOperation.ColumnName = ColNameOperation;
      colOperation.AutoIncrement = false;
      colOperation.Caption = ColNameOperation;
      colOperation.ReadOnly = false;
      colOperation.Unique = false;
      // Add the 'Operation' column to the Header table
      headerTable.Columns.Add(colOperation);

      // Create a column called 'User' in the 'Header' table.
      DataColumn colUser = new DataColumn();
      colUser.DataType = System.Type.GetType("System.String");
      colUser.ColumnName = ColNameUser;
      colUser.AutoIncrement = false;
      colUser.Caption = ColNameUser;
      colUser.ReadOnly = false;
      colUser.Unique = false;
      // Add the 'User' column to the Header table
      headerTable.Columns.Add(colUser);

      // Create a column called 'Component name' in the 'Header' table.
      // Optional parameter in a log entry.
      DataColumn colComponentName = new DataColumn();
      colComponentName.DataType = System.Type.GetType("System.String");
      // Component and Instance reuse the log tag strings as column names, so the parser can store
      // tag values with the same constants.
      colComponentName.ColumnName = ComponentName;
      colComponentName.AutoIncrement = false;
      colComponentName.Caption = ComponentName;
      colComponentName.ReadOnly = false;
      colComponentName.Unique = false;
      // Add the 'Component name' column to the Header table
      headerTable.Columns.Add(colComponentName);

      // Create a column called 'Instance name' in the 'Header' table.
      // Optional parameter in a log entry.
      DataColumn colInstanceName = new DataColumn();
      colInstanceName.DataType = System.Type.GetType("System.String");
      colInstanceName.ColumnName = InstanceName;
      colInstanceName.AutoIncrement = false;
      colInstanceName.Caption = InstanceName;
      colInstanceName.ReadOnly = false;
      colInstanceName.Unique = false;
      // Add the 'Instance name' column to the Header table
      headerTable.Columns.Add(colInstanceName);

      // Create a column called 'Parameter' in the 'Detail' table.
      DataColumn colParameter = new DataColumn();
      colParameter.DataType = System.Type.GetType("System.String");
      colParameter.ColumnName = ColNameParameter;
      colParameter.AutoIncrement = false;
      colParameter.Caption = ColNameParameter;
      colParameter.ReadOnly = false;
      colParameter.Unique = false;
      // Add the 'Parameter' column to the Detail table
      detailTable.Columns.Add(colParameter);

      // Create a column called 'Metro' in the 'Detail' table.
      // Indicator if row nr is a Metro row.
      DataColumn colDetailMetro = new DataColumn();
      colDetailMetro.DataType = System.Type.GetType("System.String");
      colDetailMetro.ColumnName = ColNameMetro;
      colDetailMetro.AutoIncrement = false;
      colDetailMetro.Caption = ColNameMetro;
      colDetailMetro.ReadOnly = false;
      colDetailMetro.Unique = false;
      // Add the 'Metro' column to the Detail table
      detailTable.Columns.Add(colDetailMetro);

      // Create a column called 'Original' in the 'Detail' table.
      DataColumn colOriginal = new DataColumn();
      colOriginal.DataType = System.Type.GetType("System.String");
      colOriginal.ColumnName = ColNameOriginal;
      colOriginal.AutoIncrement = false;
      colOriginal.Caption = ColNameOriginal;
      colOriginal.ReadOnly = false;
      colOriginal.Unique = false;
      // Add the 'Original' column to the Detail table
      detailTable.Columns.Add(colOriginal);

      // Create a column called 'Current' in the 'Detail' table.
      DataColumn colCurrent = new DataColumn();
      colCurrent.DataType = System.Type.GetType("System.String");
      colCurrent.ColumnName = ColNameCurrent;
      colCurrent.AutoIncrement = false;
      colCurrent.Caption = ColNameCurrent;
      colCurrent.ReadOnly = false;
      colCurrent.Unique = false;
      // Add the 'Current' column to the Detail table
      detailTable.Columns.Add(colCurrent);

      // Create a column called 'Header_ID' in the 'Detail' table.
      DataColumn colDetailHeaderId = new DataColumn();
      // The caption is "ID" but the column name is "Header_ID". Lookups must use
      // ColNameDetailHeaderId.
      colDetailHeaderId.DataType = System.Type.GetType("System.Int32");
      colDetailHeaderId.ColumnName = ColNameDetailHeaderId;
      colDetailHeaderId.AutoIncrement = false;
      colDetailHeaderId.Caption = ColNameHeaderId;
      colDetailHeaderId.ReadOnly = false;
      colDetailHeaderId.Unique = false;
      // Add the 'Header_ID' column to the Detail table
      detailTable.Columns.Add(colDetailHeaderId);
    }

    /// <summary>
    /// Populates the DataSet for the configuration log viewer - list view.
    /// </summary>
    internal static void PopulateLogDataset(out DataTable headerTable, 
      out DataTable detailTable)
    {
      // Populate the configuration log summary.
      headerTable = new DataTable("Header");
      detailTable = new DataTable("Detail");
      createLogDataset(headerTable, detailTable);

      // Read the log file into a string.
      List<string> allLogRows = readLogFile();
      // Set to true after a "Current:" line and to false after an "Original:" line. It decides
      // whether a parameter line fills Original or Current.
      bool tagCurrentIsActive = false;
      DataRow headerRow = null; // Parent row in header table
      // A blank pending row always sits at the end of the detail table as the slot for the next
      // parameter line. After the loop it is removed, so an empty log gives an empty table.
      DataRow detailRow = detailTable.NewRow(); // Child row in detail table
      detailTable.Rows.Add(detailRow);

      // Maps parameter names to their detail rows for the current entry only. It is cleared at
      // each header line, so Current values pair only with Originals from the same entry.
      Dictionary<string, DataRow> currentParameters = new Dictionary<string, DataRow>();
      // Header IDs start at 1 and increase by one per header line. Detail rows store the ID that
      // was current when they were read.
      int counter = 0;
      foreach (string RowText in allLogRows)
      {
        // Ignore blank rows saved by committed transaction.
        if (string.IsNullOrEmpty(RowText))
          continue;

        // The Header row has '] OPERATION: ' and ' USER: ' in it.
        int idx = RowText.IndexOf(']');

        // STEP 1: Read the time settings from configuration log entry row
        // Search for  column headers 'Original' and 'Current'
        if (idx > 0)
        {
          // Add a new row to the header log  table
          headerRow = headerTable.NewRow();


          // Set row's METRO column - if log file shall contain Metro parameters.
          int pos = RowText.IndexOf(TagMetro);
          if (pos >= 0)
          {
            headerRow[ColNameMetro] = TagMetro;
            // For METRO rows the date starts just after '['.
            pos = RowText.IndexOf('[') + 1;
          }
          else
          {
            // For other rows the date is read from index 2 up to ']'.
            pos = 2; //Begin position for the datetime in a logentry
          }
          // Set row's DateTime column
          string dt = parseDateTime(RowText.Substring(pos, idx - pos));
          headerRow[ColNameDateTime] = dt;

          int tmpIndex = RowText.IndexOf(TagOperation) + TagOperation.Length;
          int tmpIndex2 = RowText.IndexOf(TagUser);
          // Operation is the trimmed text between the two tags, and User is everything after
          // "USER: ". If "USER: " is missing, both columns stay DBNull.
          if (tmpIndex > 0 && tmpIndex2 > 0)
          {
            // Set row's Operation column
            string header = RowText.Substring(tmpIndex, tmpIndex2 - tmpIndex).Trim();
            headerRow[ColNameOperation] = header;

            // Set row's User column
            tmpIndex2 += TagUser.Length;
            string user = RowText.Substring(tmpIndex2, RowText.Length - tmpIndex2).Trim();
            headerRow[ColNameUser] = user;
          }

          // New row identifier
          counter++;

          // Primary column value
          headerRow[ColNameHeaderId] = counter;

          // Add row to header's log table
          headerTable.Rows.Add(headerRow);

          currentParameters.Clear();
        }
        else if (RowText.IndexOf(TagCurrent) >= 0)
        {
          tagCurrentIsActive = true;
        }
        else if (RowText.IndexOf(TagOriginal) >= 0)
        {
          tagCurrentIsActive = false;
        }
        // STEP 2: Read and save the parameters from configuration log entry
        else
        {
          // Set row's METRO column - if log file shall contain Metro parameters.
          int pos = RowText.IndexOf(TagMetro);
          if (pos >= 0)
          {
            // Move read pos for begin position
            pos += TagMetro.Length;
            // Sets Metro on the pending row. The parameter name is read from just after "METRO".
            detailRow[ColNameMetro] = TagMetro;
          }
          else
          {
            pos = 0; //Begin position when no metro parameter
          }
          // Every remaining non-blank line must hold "==" with the name before it and the value
          // after it, both trimmed. Without "==", Substring throws.
          int tmpIdx = RowText.IndexOf("==");
          string parameter = RowText.Substring(pos, tmpIdx - pos).Trim();
          string value = RowText.Substring(tmpIdx + 2).Trim();
          // Component and Instance lines fill the header row and never reach the detail table.
          // Lines read before the first header are ignored.
          switch (parameter)
          {
            case ComponentName:
              if (headerRow != null)
              {
                headerRow[ComponentName] = value;
              }
              continue;
            case InstanceName:
              if (headerRow != null)
              {
                headerRow[InstanceName] = value;
              }
              continue;
          }
          // The new row is saved in detail table
          detailRow[ColNameDetailHeaderId] = counter;
          detailRow[ColNameParameter] = parameter;
          // Inside a Current section, the pending row is not used when the name already has an
          // Original. It keeps its Parameter and Header_ID until the next line overwrites them.
          if (tagCurrentIsActive)
          {
            // Check if parameter already exists then add it as a row with 'Current' value
            if (currentParameters.ContainsKey(parameter))
            {
              // do not add if no change has been made
              if (currentParameters[parameter][ColNameOriginal].ToString() != value)
                currentParameters[parameter][ColNameCurrent] = value;
              else
              {
                // The Current value equals the Original, so the row is dropped and the viewer
                // lists only changed parameters.
                detailTable.Rows.Remove(currentParameters[parameter]);
                currentParameters.Remove(parameter);
              }
            }
            else
            {
              // Parameter without an original value - saved with the 'Current' value only.
              detailRow[ColNameCurrent] = value;
              // Add a new row for the next comming parameter row
              detailRow = detailTable.NewRow();
              detailTable.Rows.Add(detailRow);
            }
          }
          else
          {
            // Add the row to the detail table - with the 'Original' value
            currentParameters.Add(parameter, detailRow);
            detailRow[ColNameOriginal] = value;
            // Add a new row for the next comming parameter row
            detailRow = detailTable.NewRow();
            detailTable.Rows.Add(detailRow);
          }
        }
      }
      // Remove the empty row
      detailTable.Rows.Remove(detailRow);
    }

    /// <summary>
    /// Parse date time string to readable format without seconds.
    /// </summary>
    /// <param name="RawString"></param>
    /// <returns></returns>
    private static string parseDateTime(string RawString)
    {
      // Splits on space, '/', '\\', ',', '.' and ':'. The first five parts must be year, month,
      // day, hour and minute, otherwise indexing throws. A two-digit year gets "20" in front and
      // one-digit parts get a leading zero, so year 24 and month 3 become "2024/03".
      string[] parts = RawString.Trim().Split(new char[] { ' ', '/', '\\', ',', '.', ':' });
		  string year = parts[0];
      if (year.Length == 2)
        year = "20" + year;
		  string month = parts[1];
      if (month.Length == 1)
        month = "0" + month;
      string day = parts[2];
      if (day.Length == 1)
        day = "0" + day;
      string hour = parts[3];
      if (hour.Length == 1)
        hour = "0" + hour;
      string minute = parts[4];
      if (minute.Length == 1)
        minute = "0" + minute;

      return string.Format("{0}/{1}/{2} {3}.{4}", year, month, day, hour, minute);
    }

    /// <summary>
    /// Read the log file.
    /// </summary>
    /// <returns></returns>
    private static List<string> readLogFile()
    {
      List<string> text = new List<string>();
      // The Metro file's lines come first, then the standard file's. A missing file adds no lines.
      addFileRow(text, pMetroFileName);
      addFileRow(text, pFileName);

      return text;
    }

    /// <summary>
    /// Appends every line of the file to text. If only the old-folder copy exists, it is moved into
    /// the hidden folder first. Errors are reported and swallowed, so lines already added stay in
    /// the list.
    /// </summary>
    private static void addFileRow(List<string> text, string tmpFileName)
    {
      try
      {
        string fileName = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder, tmpFileName);
        string oldFileName = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.OldSystemFolder, tmpFileName);
        if (!File.Exists(fileName) && File.Exists(oldFileName))
        {
          if (!Directory.Exists(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder))
            Directory.CreateDirectory(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder);
 
          File.Move(oldFileName, fileName);
        }

        if (File.Exists(fileName))
        {
          using (StreamReader sr = new StreamReader(fileName))
          {
            string line;
            while ((line = sr.ReadLine()) != null)
            {
              text.Add(line);
            }
          }
        }
      }
      catch (Exception e)
      {
        Log.LogFile.ReportError(e);
      }
    }
  }
}
