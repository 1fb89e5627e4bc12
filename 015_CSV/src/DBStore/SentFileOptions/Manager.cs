using System;
using DesignPatterns;
using Log;
using CSV.Resources;

namespace CSV.DBStore.SentFileOptions
{
  /// <summary>
  /// Access to the single SentFileOptions row.
  /// </summary>
  public class Manager
  {
    /// <summary>
    /// When the table is empty, a disabled default row is inserted and read back, so the returned
    /// object has the row's Id. Any exception is shown and returns
    /// null. ResetState clears change tracking so later Updates report only real edits.
    /// </summary>
    public static SentFileOptions Record
    {
      get
      {
        SentFileOptionsRepository table = Config.Instance.ConfigRepository.SentFileOptions;
        SentFileOptions rec = null;
        try
        {
          if (table.Count() == 0)
          {
            rec = new SentFileOptions();
            rec.Enabled = false;

            table.Create(rec);
            rec = table.ToList()[0];
          }
          else
          {
            rec = table.ToList()[0];
          }
        }
        catch (Exception ex)
        {
          LogFile.ShowError(ex);
          return null;
        }
        rec.ResetState();
        return rec;
      }
    }

    static public event EventHandler DataChanged;

    /// <summary>
    /// Returns true even when nothing changed; DataChanged is raised only for a CHANGED state.
    /// </summary>
    static public bool Update(SentFileOptions item)
    {
      try
      {
        if (Config.Instance.ConfigRepository.SentFileOptions.UpdateItem(item) == ItemState.CHANGED)
        {
          onDataChanged();
        }
        return true ;
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
        return false;
      }
    }

    /// <summary>
    /// Handlers receive a null sender and null args.
    /// </summary>
    static private void onDataChanged()
    {
      if (DataChanged != null)
      {
        DataChanged(null, null);
      }
    }
  }
}
