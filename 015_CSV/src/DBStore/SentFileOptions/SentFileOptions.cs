/*
 * Editable in-memory copy of a SentFileOptions row, filled column by column by
 * SentFileOptionsRepository; every setter goes through CheckPropertyChanged from EditableObject,
 * and the repository's UpdateItem reads IsChanged afterwards.
 */
using System;

namespace CSV.DBStore.SentFileOptions
{
  public class SentFileOptions : DesignPatterns.EditableObject
  {
    public const int FtpHostFolder_Max_Length = 100;

    private Int32 _Id;
    public Int32 Id
    {
      get { return _Id; }
      set { CheckPropertyChanged("Id", ref _Id, ref value); }
    }
    private String _FtpHostFolder;
    public String FtpHostFolder
    {
      get { return _FtpHostFolder; }
      set
      {
        // Null is accepted; a string longer than 100 characters throws ArgumentException before
        // the stored value changes, so 101 characters are rejected.
        if (value != null && value.Length > FtpHostFolder_Max_Length)
        {
          throw new ArgumentException("Max length for FtpHostFolder is 100");
        }
        CheckPropertyChanged("FtpHostFolder", ref _FtpHostFolder, ref value);
      }
    }
    private Nullable<Int32> _DelSentFileAfterDays;
    public Nullable<Int32> DelSentFileAfterDays
    {
      get { return _DelSentFileAfterDays; }
      set { CheckPropertyChanged("DelSentFileAfterDays", ref _DelSentFileAfterDays, ref value); }
    }
    private Nullable<Boolean> _Enabled;
    public Nullable<Boolean> Enabled
    {
      get { return _Enabled; }
      set { CheckPropertyChanged("Enabled", ref _Enabled, ref value); }
    }
  }

}
