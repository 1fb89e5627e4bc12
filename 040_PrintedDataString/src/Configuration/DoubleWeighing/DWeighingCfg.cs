/*
 * Holds the double-weighing setting, a nullable flag for the first weighing, keyed by an Instance
 * name.
 */
using DBLib;
using DesignPatterns;
using System;

namespace PrintedDataString.Configuration.DoubleWeighing
{
  public class DWeighingCfg : EditableObject, IInstanceObject
  {
    public const int Instance_Max_Length = 20; 
            
    private string _Instance;
    private bool? _TxFirstWeighing;

    #region Constructors
    public DWeighingCfg()            
    { }
    #endregion

    public string Instance
    {
      get { return _Instance; }
      // Rejects names over 20 characters and assigns directly instead of going through
      // CheckPropertyChanged as TxFirstWeighing does.
      set 
      {
        if (value != null && value.Length > Instance_Max_Length)
          throw new ArgumentException("Max length for Instance is 20");

        _Instance = value; 
      }
    }

    public bool? TxFirstWeighing
    {
        get { return _TxFirstWeighing; }
        set {  CheckPropertyChanged("TxFirstWeighing", ref _TxFirstWeighing, ref value); }
    }
  }
}
