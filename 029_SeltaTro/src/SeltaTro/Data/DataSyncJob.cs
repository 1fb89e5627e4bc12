/*
 * Describes one table synchronization job: the table, the local and remote SELECT text, the
 * direction, and how deleted or copied records are handled. The setters keep the two
 * delete-related flags from both being true, and setting TableName fills in any select command
 * that is still empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SeltaTro.Data {
  public enum DataSyncDirection { Both, DatabaseToServer, ServerToDatabase }

  public class DataSyncJob {

    public DataSyncJob() {
      // Both backing flags start false, so this line changes nothing; the switch of
      // RemoveDeletedRecords to true is what sets the default.
      DeleteAfterCopy = false;
      RemoveDeletedRecords = true;
    }

    public DataSyncJob(string tableName) {
      DeleteAfterCopy = false;
      RemoveDeletedRecords = true;
      TableName = tableName;
    }

    public DataSyncJob(DataTable table) {
      DeleteAfterCopy = false;
      RemoveDeletedRecords = true;
      TableName = table.TableName;
    }

    public override string ToString() {
      if (string.IsNullOrEmpty(this.JobName)) return TableName;
      else return this.JobName;
    }

    public bool Active {
      get { return _Active; }
      set { _Active = value; }
    }
    private bool _Active = true;

    public List<DataSyncColumn> Columns {
      get { return _Columns; }
    }
    private List<DataSyncColumn> _Columns = new List<DataSyncColumn>();


    /// <summary>
    /// Can only become true while Direction is not Both, and Direction defaults to Both, so
    /// Direction must be changed first. Any attempt under Both stores false, and turning it on
    /// clears RemoveDeletedRecords.
    /// </summary>
    public bool DeleteAfterCopy {

      get { return _DeleteAfterCopy; }
      set {
        if (value != _DeleteAfterCopy) {
          if (this.Direction != DataSyncDirection.Both) {
            _DeleteAfterCopy = value;
            if (value) {
              RemoveDeletedRecords = false;
            }
          }
          else _DeleteAfterCopy = false;
        }
      }
    }
    private bool _DeleteAfterCopy;

    public DataSyncDirection Direction { get; set; }

    public string JobName { get; set; }

    public string LocalSelectCommand { get; set; }

    /// <summary>
    /// Turning this on forces DeleteAfterCopy off, so after either setter runs at most one of the
    /// two flags is true.
    /// </summary>
    public bool RemoveDeletedRecords {
      get { return _RemoveDeletedRecords; }
      set {
        if (value != _RemoveDeletedRecords) {
          _RemoveDeletedRecords = value;
          if (value) {
            DeleteAfterCopy = false;
          }
        }
      }
    }
    private bool _RemoveDeletedRecords;

    public string RemoteSelectCommand { get; set; }

    public string TableName {
      get { return _TableName; }
      set {
        _TableName = value;
        // Only empty commands get the default, so custom SELECT text set earlier is kept; for
        // example, table Orders gives SELECT * FROM [Orders].
        if (string.IsNullOrEmpty(this.LocalSelectCommand)) this.LocalSelectCommand = string.Format("SELECT * FROM [{0}]", value);
        if (string.IsNullOrEmpty(this.RemoteSelectCommand)) this.RemoteSelectCommand = string.Format("SELECT * FROM [{0}]", value); 
      }
    }
    private string _TableName;
  }
}
