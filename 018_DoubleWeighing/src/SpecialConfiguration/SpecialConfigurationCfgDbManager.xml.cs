/*
 * Provides the single shared data manager for the one-row special configuration table. The
 * constructor registers field captions and the four ManualWeighing choices. Init creates the
 * repository, and the Configuration getter loads the stored row or, when none comes back, writes
 * and returns a row of defaults. Init must run before Configuration is read: until then Repository
 * is null and Configuration returns null. The editor takes its data source, caption and data
 * manager from this instance.
 */
using System;
using DBLib;
using DBLib.DataManager;
using System.Data;
using DoubleWeighing.Localization;
using ManagedFramework.Device.IO;

namespace DoubleWeighing.SpecialConfiguration
{
public class SpecialConfigurationCfgDbManager : ADataManager<SpecialConfigurationCfg>
{
    /// <summary>
    /// These four strings are the values stored in ManualWeighing. The longest, QUALETRO, has 8
    /// characters and fits the 12-character limit.
    /// </summary>
    public const string StMan_NO = "NO";
    public const string StMan_YES = "YES";
    public const string StMan_QUALETRO = "QUALETRO";
    public const string StMan_PDR = "PDR";
    public override string TextHeader
    {
    	get{return pTextHeader;}
    	set{pTextHeader = value;}
    }
    public override string TableKey
    {
    	get{return "Instance";}
    }
    public override string TableName
    {
    	get{return "NedapSpecialConfiguration";}
    }
    
    /// <summary>
    /// Field initializers run before the constructor body, so pTextHeader already holds the
    /// resource text when the constructor registers the Header caption.
    /// </summary>
    public string pTextHeader = Resource.txt_NedapWeighing;
    public SpecialConfigurationCfgRepository Repository
    {
        get 
        {
            return pRepository;
        }
    }

    private SpecialConfigurationCfgRepository pRepository;
    /// <summary>
    /// Key value written into Instance when the default row is seeded.
    /// </summary>
    private readonly string SingleInstance = "SingleInstance";

    private static SpecialConfigurationCfgDbManager pSpecialConfigurationCfgDbMgr = null;

    internal SpecialConfigurationCfgDbManager() : base()
    {
    	AddCaption("Header", pTextHeader);
    	AddCaption("WeighingThreshold", Resource.txt_WeighingThreshold);
        AddCaption("BadgeWaitingTimeout", Resource.txt_BadgeWaitingTimeout);
        AddCaption("BypassTicketForAutomaticWeighing", Resource.txt_BypassTicketForAutomaticWeighing);
        AddCaption("ManualWeighing", Resource.txt_ManualWeighing);
        AddCaption("ErrorLightOutput", Resource.txt_ErrorLightOutput);
        AddCaption("ErrorLightOutputDuration", Resource.txt_ErrorLightOutputDuration);
        AddCaption("WaitingVehicleClimb", Resource.txt_WaitingVehicleClimb);
        AddCaption("AdditionalWaitingForVehicle", Resource.txt_AdditionalWaitingForVehicle);
        AddCaption("NedapDeactivationOutput", Resource.txt_NedapDeactivationOutput);
        AddCaption("SpecialAutoZero", Resource.txt_SpecialAutoZero);
        AddCaption("NedapEnabled", Resource.txt_NedapWeighing);
        AddCaption("StableWeightTimeout", Resource.txt_StableWeightTimeout);
        // Pairs each stored ManualWeighing value with its display text. The editor's ComboBoxItem
        // bound to ManualWeighing offers these choices.
        AddDataSourceItem("ManualWeighing", StMan_NO, Resource.txt_No);
        AddDataSourceItem("ManualWeighing", StMan_YES, Resource.txt_Yes);
        AddDataSourceItem("ManualWeighing", StMan_QUALETRO, Resource.txt_RegistryDataRecallSelection);
        AddDataSourceItem("ManualWeighing", StMan_PDR, Resource.txt_PredetWeightDataRecallSelection);
    }
    
    public static SpecialConfigurationCfgDbManager SpecialConfigurationCfgDbMgr 
    {
        get
        {
            // Created on first access. The constructor is internal, so code outside this assembly
            // reaches the manager only through this property.
            if(pSpecialConfigurationCfgDbMgr == null)
                pSpecialConfigurationCfgDbMgr = new SpecialConfigurationCfgDbManager();
            return pSpecialConfigurationCfgDbMgr;
        }
    }

    public override void Init(DispatcherConnection connectionManager, IDbCommand command)
    {
        base.Init(connectionManager, command);
        // The repository is created only here, so Repository and IRepository stay null until Init
        // has run.
        pRepository = new SpecialConfigurationCfgRepository(connectionManager);
        pRepository.InitTable(command);
    }

    public override IRepository<SpecialConfigurationCfg> IRepository
    {
        get { return pRepository; }
    }
    
    public SpecialConfigurationCfg Configuration
    {
        get
	    {
		    if(Repository == null)
		        return null;
		    // Select runs outside the try block, so an exception it throws reaches the caller
		    // rather than being logged here. A null result is treated as "no row stored yet".
		    var item = Repository.Select(string.Empty);
		    try
		    {
    	        if(item == null)
    	        {
    	            // Seed values for a first run: Instance "SingleInstance", threshold "0", badge
    	            // wait 20, vehicle climb wait 10, stable-weight timeout 10, other durations 0,
    	            // outputs empty, ManualWeighing "NO", and all flags false.
    	            item = new SpecialConfigurationCfg();
                    item.Instance = SingleInstance;
                    item.WeighingThreshold = "0";
                    item.BadgeWaitingTimeout = 20;
                    item.BypassTicketForAutomaticWeighing = false;
                    item.ManualWeighing = StMan_NO;
                    item.ErrorLightOutput = string.Empty;
                    item.ErrorLightOutputDuration = 0;
                    item.WaitingVehicleClimb = 10;
                    item.AdditionalWaitingForVehicle = 0;
                    item.NedapDeactivationOutput = string.Empty;
                    item.SpecialAutoZero = false;
                    item.NedapEnabled = false;
                    item.StableWeightTimeout = 10;
                    // Writes the seeded row, so the next read of Configuration finds it and does
                    // not seed again.
                    Repository.Create(item);
                }
                // Called for both a loaded and a freshly seeded item, so both reach the caller in
                // the same state after the setters above have run.
                item.ResetState();
                return item;
            }
            catch(Exception e)
            {
                // A failure while seeding or resetting is logged and the getter then returns null,
                // so callers must be ready for null.
                Log.LogFile.ShowError(e);
            }
            return null;
	    }
    }

    /// <summary>
    /// Returns a blank object without defaults; defaults come only from the Configuration getter.
    /// </summary>
    public override SpecialConfigurationCfg Create()
    {
        return new SpecialConfigurationCfg();
    }
    
    public override int Print(string sortBy, bool ascending, string where, IDbCommand command) 
    {
        throw new NotImplementedException();
    }

    public override int Print(SpecialConfigurationCfg item, IDbCommand command) 
    {
        throw new NotImplementedException();
    }
}
}
