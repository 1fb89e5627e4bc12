/*
 * Holds one row of weighing settings as a change-tracking object. Every setter hands the new value
 * to the inherited CheckPropertyChanged. The string setters first reject values longer than the
 * matching *_Max_Length constant by throwing ArgumentException, and null always passes that check.
 * The nullable int and bool fields let a NULL database column be represented as is. The
 * NedapEnabled setter also raises a notification for the derived, read-only NedapWeighingEnabled,
 * so editor controls whose enabled state is bound to it refresh whenever the flag is assigned.
 */
using System;
using DesignPatterns;
using DBLib;

namespace DoubleWeighing.SpecialConfiguration
{

public class SpecialConfigurationCfg : EditableObject, IInstanceObject
{
    /// <summary>
    /// Each *_Max_Length constant equals the NVARCHAR width the repository uses for that column in
    /// CREATE TABLE, for example 50 for Instance and 5 for the two output names. A limit changed
    /// here must change there too, along with the hard-coded number in the setter's exception
    /// message.
    /// </summary>
    public const int Instance_Max_Length = 50;
    public const int WeighingThreshold_Max_Length = 12;
    public const int ManualWeighing_Max_Length = 12;
    public const int ErrorLightOutput_Max_Length = 5;
    public const int NedapDeactivationOutput_Max_Length = 5;
    private string _Instance;
    private string _WeighingThreshold;
    private int? _BadgeWaitingTimeout;
    private bool? _BypassTicketForAutomaticWeighing;
    private string _ManualWeighing;
    private string _ErrorLightOutput;
    private int? _ErrorLightOutputDuration;
    private int? _WaitingVehicleClimb;
    private int? _AdditionalWaitingForVehicle;
    private string _NedapDeactivationOutput;
    private bool? _SpecialAutoZero;
    private bool? _NedapEnabled;
    private int? _StableWeightTimeout;
    
    
    public string Instance 
    { 
        get { return _Instance; } 
        set 
        { 
            // Null skips the length test, so a NULL column read back from the database can be
            // assigned. A 51-character value throws before CheckPropertyChanged runs, which leaves
            // the stored field unchanged.
            if(value != null && value.Length > Instance_Max_Length)
                throw new ArgumentException("Max length for Instance is 50");
            CheckPropertyChanged("Instance", ref _Instance, ref value); 
        } 
    }
    
    /// <summary>
    /// The threshold is stored as text, not as a number, so no numeric range is enforced here; only
    /// the 12-character column limit applies.
    /// </summary>
    public string WeighingThreshold 
    { 
        get { return _WeighingThreshold; } 
        set 
        { 
            if(value != null && value.Length > WeighingThreshold_Max_Length)
                throw new ArgumentException("Max length for WeighingThreshold is 12");
            CheckPropertyChanged("WeighingThreshold", ref _WeighingThreshold, ref value); 
        } 
    }
    
    public int? BadgeWaitingTimeout 
    { 
        get { return _BadgeWaitingTimeout; } 
        set { CheckPropertyChanged("BadgeWaitingTimeout", ref _BadgeWaitingTimeout, ref value); } 
    }
    
    public bool? BypassTicketForAutomaticWeighing 
    { 
        get { return _BypassTicketForAutomaticWeighing; } 
        set { CheckPropertyChanged("BypassTicketForAutomaticWeighing", ref _BypassTicketForAutomaticWeighing, ref value); } 
    }
    
    public string ManualWeighing 
    { 
        get { return _ManualWeighing; } 
        set 
        { 
            if(value != null && value.Length > ManualWeighing_Max_Length)
                throw new ArgumentException("Max length for ManualWeighing is 12");
            CheckPropertyChanged("ManualWeighing", ref _ManualWeighing, ref value); 
        } 
    }
    
    /// <summary>
    /// Holds an output name picked from the I/O output list in the editor; anything longer than 5
    /// characters is refused here.
    /// </summary>
    public string ErrorLightOutput 
    { 
        get { return _ErrorLightOutput; } 
        set 
        { 
            if(value != null && value.Length > ErrorLightOutput_Max_Length)
                throw new ArgumentException("Max length for ErrorLightOutput is 5");
            CheckPropertyChanged("ErrorLightOutput", ref _ErrorLightOutput, ref value); 
        } 
    }
    
    public int? ErrorLightOutputDuration 
    { 
        get { return _ErrorLightOutputDuration; } 
        set { CheckPropertyChanged("ErrorLightOutputDuration", ref _ErrorLightOutputDuration, ref value); } 
    }
    
    public int? WaitingVehicleClimb 
    { 
        get { return _WaitingVehicleClimb; } 
        set { CheckPropertyChanged("WaitingVehicleClimb", ref _WaitingVehicleClimb, ref value); } 
    }
    
    public int? AdditionalWaitingForVehicle 
    { 
        get { return _AdditionalWaitingForVehicle; } 
        set { CheckPropertyChanged("AdditionalWaitingForVehicle", ref _AdditionalWaitingForVehicle, ref value); } 
    }
    
    public string NedapDeactivationOutput 
    { 
        get { return _NedapDeactivationOutput; } 
        set 
        { 
            if(value != null && value.Length > NedapDeactivationOutput_Max_Length)
                throw new ArgumentException("Max length for NedapDeactivationOutput is 5");
            CheckPropertyChanged("NedapDeactivationOutput", ref _NedapDeactivationOutput, ref value); 
        } 
    }
    
    public bool? SpecialAutoZero 
    { 
        get { return _SpecialAutoZero; } 
        set { CheckPropertyChanged("SpecialAutoZero", ref _SpecialAutoZero, ref value); } 
    }
    
    public bool? NedapEnabled 
    { 
        get { return _NedapEnabled; } 
        set 
        { 
            CheckPropertyChanged("NedapEnabled", ref _NedapEnabled, ref value);
            // Raised after the base call so that listeners reading NedapWeighingEnabled already
            // see the new _NedapEnabled. This line runs even when the value did not change.
            // Without it, controls bound to the derived property would not refresh.
            onNotifyPropertyChanged("NedapWeighingEnabled");
        } 
    }
    
    /// <summary>
    /// Maps null to false, so a row whose NedapEnabled column is NULL still gives bound controls a
    /// definite false instead of null.
    /// </summary>
    public bool? NedapWeighingEnabled 
    { 
        get { return _NedapEnabled.HasValue ? _NedapEnabled : false; } 
    }
    
    public int? StableWeightTimeout 
    { 
        get { return _StableWeightTimeout; } 
        set { CheckPropertyChanged("StableWeightTimeout", ref _StableWeightTimeout, ref value); } 
    }
}

}
