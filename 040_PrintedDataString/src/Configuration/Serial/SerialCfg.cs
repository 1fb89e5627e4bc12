/*
 * Holds one serial-link configuration record, named by Instance, with every setting kept in a
 * nullable field so an unset value is null rather than a type default. Each param_ setter hands
 * its own property name, the backing field and the new value to CheckPropertyChanged, while the
 * Instance setter checks length and assigns directly. The class has no explicit constructor, so a
 * new object starts with all fields null.
 */
using DBLib;
using DesignPatterns;
using System;

namespace PrintedDataString.Configuration.Serial
{
  public class SerialCfg : EditableObject, IInstanceObject
  {
    /// <summary>
    /// Length limits for the string fields; of these, only Instance is checked within this class.
    /// </summary>
    public const int Instance_Max_Length = 20; 
    public const int param_Port_Max_Length = 5; 
    public const int param_Protocol_Max_Length = 50; 
    public const int param_DecimalSeparator_Max_Length = 10; 
            
    private string _Instance;
    private string _param_Port;
    private int? _param_Sleep;
    private string _param_Protocol;
    private bool? _param_Checksum;
    private string _param_DecimalSeparator;
    private bool? _param_Enabled;
    private bool? _param_ExcludeACKNACK;
    private int? _param_TimeoutACKNACK;
    private int? _param_Interval; 

    public string Instance
    {
      get { return _Instance; }
      set 
      {
        // Throws ArgumentException for names over 20 characters; null is allowed.
        if (value != null && value.Length > Instance_Max_Length)
          throw new ArgumentException("Max length for Instance is 20");

        _Instance = value; 
      }
    }

    public string param_Port
    {
        get { return _param_Port; }
        // The first argument repeats the property name; adding a setting by copying a setter means
        // updating this string as well.
        set {  CheckPropertyChanged("param_Port", ref _param_Port, ref value); }
    }
    public int? param_Sleep
    {
        get { return _param_Sleep; }
        set {  CheckPropertyChanged("param_Sleep", ref _param_Sleep, ref value); }
    }
    public string param_Protocol
    {
        get { return _param_Protocol; }
        set {  CheckPropertyChanged("param_Protocol", ref _param_Protocol, ref value); }
    }
    public bool? param_Checksum
    {
        get { return _param_Checksum; }
        set {  CheckPropertyChanged("param_Checksum", ref _param_Checksum, ref value); }
    }
    public string param_DecimalSeparator
    {
        get { return _param_DecimalSeparator; }
        set {  CheckPropertyChanged("param_DecimalSeparator", ref _param_DecimalSeparator, ref value); }
    }
    public bool? param_Enabled
    {
        get { return _param_Enabled; }
        set {  CheckPropertyChanged("param_Enabled", ref _param_Enabled, ref value); }
    }
    public bool? param_ExcludeACKNACK
    {
        get { return _param_ExcludeACKNACK; }
        set {  CheckPropertyChanged("param_ExcludeACKNACK", ref _param_ExcludeACKNACK, ref value); }
    }
    public int? param_TimeoutACKNACK
    {
        get { return _param_TimeoutACKNACK; }
        set {  CheckPropertyChanged("param_TimeoutACKNACK", ref _param_TimeoutACKNACK, ref value); }
    }
    public int? param_Interval
    {
        get { return _param_Interval; }
        set {  CheckPropertyChanged("param_Interval", ref _param_Interval, ref value); }
    }
  }
}
