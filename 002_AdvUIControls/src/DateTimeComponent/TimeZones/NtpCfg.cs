/*
 * Holds two boolean switches and three server strings for NTP synchronization as properties of a
 * NotifyPropertyChanged subclass. Every setter routes its write through the shared
 * CheckPropertyChanged helper instead of assigning the field.
 */
namespace AdvUIControls.DateTimeComponent.TimeZones
{
  public class NTPCfg : DesignPatterns.NotifyPropertyChanged
  {
    private bool _enableSyncAtStartup;
    private bool _enableCustomNtp;
    private string _ntp1;
    private string _ntp2;
    private string _ntp3;

    public bool EnableSyncAtStartup
    {
      get
      {
        return _enableSyncAtStartup;
      }
      set
      {
        // The setter never writes the field itself. It passes the field and the value by ref, so
        // any store or notification happens inside CheckPropertyChanged. The name string must be
        // kept in step with the property name if the property is renamed.
        CheckPropertyChanged("EnableSyncAtStartup", ref _enableSyncAtStartup, ref value);
      }
    }
    public bool EnableCustomNTP
    {
      get
      {
        return _enableCustomNtp;
      }
      set
      {
        CheckPropertyChanged("EnableCustomNTP", ref _enableCustomNtp, ref value);
      }
    }
    public string NTP1
    {
      get
      {
        return _ntp1;
      }
      set
      {
        // The setter does not check the text, so null, empty or duplicate server names are stored
        // as given.
        CheckPropertyChanged("NTP1", ref _ntp1, ref value);
      }
    }
    public string NTP2
    {
      get
      {
        return _ntp2;
      }
      set
      {
        CheckPropertyChanged("NTP2", ref _ntp2, ref value);
      }
    }

    public string NTP3
    {
      get
      {
        return _ntp3;
      }
      set
      {
        CheckPropertyChanged("NTP3", ref _ntp3, ref value);
      }
    }
  }
}
