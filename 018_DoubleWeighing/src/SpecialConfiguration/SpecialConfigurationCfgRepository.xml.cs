/*
 * Maps configuration objects to the NedapSpecialConfiguration table with parameterized SQL. Create
 * inserts all thirteen columns. Update rewrites the twelve non-key columns of the row whose
 * Instance matches. GetItem rebuilds an object from the current reader row. Insert and update
 * share AddParameters, so both name parameters and send nulls the same way. CreateTable gives the
 * string columns the widths defined by the entity's *_Max_Length constants.
 */
using System;
using System.Data;

using DBLib;

namespace DoubleWeighing.SpecialConfiguration
{
public class SpecialConfigurationCfgRepository : InstanceRepository<SpecialConfigurationCfg>
{
	/// <summary>
	/// This name must match both the table named in the SQL text below and the TableName of
	/// SpecialConfigurationCfgDbManager.
	/// </summary>
	public override string TableName
	{
		get{ return "NedapSpecialConfiguration"; }
	}

    /// <summary>
    /// Internal; SpecialConfigurationCfgDbManager.Init constructs it with the connection manager it
    /// receives.
    /// </summary>
    internal SpecialConfigurationCfgRepository(DispatcherConnection manager) : base(manager)
    {
    }
    
    /// <summary>
    /// Creates a new SpecialConfigurationCfg item in the database.
    /// </summary>
    /// <param name="item">Item to add.</param>
    /// <param name="command">Command to execute the insert.</param>
    /// <returns>1 if the item was added, 0 otherwise.</returns>
    public override int Create(SpecialConfigurationCfg item, IDbCommand command)
    {
        // A null item or command gives 0 rows affected instead of an exception.
        if(item == null || command == null)
            return 0;
        if(item.WeighingThreshold != null && item.WeighingThreshold.Length > SpecialConfigurationCfg.WeighingThreshold_Max_Length)
            throw new ArgumentException("Max length for WeighingThreshold is 12");
        // Parameters left from an earlier statement on the same command object would otherwise
        // remain attached to this one.
        command.Parameters.Clear();
        command.CommandText = "INSERT INTO [NedapSpecialConfiguration] (Instance, WeighingThreshold, BadgeWaitingTimeout, BypassTicketForAutomaticWeighing, ManualWeighing, ErrorLightOutput, ErrorLightOutputDuration, WaitingVehicleClimb, AdditionalWaitingForVehicle, NedapDeactivationOutput, SpecialAutoZero, NedapEnabled, StableWeightTimeout) VALUES (@Instance, @WeighingThreshold, @BadgeWaitingTimeout, @BypassTicketForAutomaticWeighing, @ManualWeighing, @ErrorLightOutput, @ErrorLightOutputDuration, @WaitingVehicleClimb, @AdditionalWaitingForVehicle, @NedapDeactivationOutput, @SpecialAutoZero, @NedapEnabled, @StableWeightTimeout)";
        AddParameters(item, command);
        return command.ExecuteNonQuery();
    }

    /// <summary>
    /// Creates a new SpecialConfigurationCfg retrieved from a DataReader.
    /// </summary>
    /// <param name="reader">DataReader used to retrieve the object.</param>           
    /// <returns>The SpecialConfigurationCfg.</returns>
    protected override SpecialConfigurationCfg GetItem(IDataReader reader)
    {
        // The initializer goes through the public setters, so values read from the database face
        // the same length limits as values typed in the editor, and a stored string that is too
        // long throws here.
        return new SpecialConfigurationCfg
        {
            Instance = GetStringField(reader["Instance"]),
            WeighingThreshold = GetStringField(reader["WeighingThreshold"]),
            BadgeWaitingTimeout = GetIntField(reader["BadgeWaitingTimeout"]),
            BypassTicketForAutomaticWeighing = GetBoolField(reader["BypassTicketForAutomaticWeighing"]),
            ManualWeighing = GetStringField(reader["ManualWeighing"]),
            ErrorLightOutput = GetStringField(reader["ErrorLightOutput"]),
            ErrorLightOutputDuration = GetIntField(reader["ErrorLightOutputDuration"]),
            WaitingVehicleClimb = GetIntField(reader["WaitingVehicleClimb"]),
            AdditionalWaitingForVehicle = GetIntField(reader["AdditionalWaitingForVehicle"]),
            NedapDeactivationOutput = GetStringField(reader["NedapDeactivationOutput"]),
            SpecialAutoZero = GetBoolField(reader["SpecialAutoZero"]),
            NedapEnabled = GetBoolField(reader["NedapEnabled"]),
            StableWeightTimeout = GetIntField(reader["StableWeightTimeout"])
        };
    }

    /// <summary>
    /// Updates the SpecialConfigurationCfg item in the database.
    /// </summary>
    /// <param name="item">Item to update.</param>
    /// <param name="command">Command to execute the update.</param>
    /// <returns>1 if the item was updated, 0 otherwise.</returns>
    public override int Update(SpecialConfigurationCfg item, IDbCommand command)
    {
        if(item == null || command == null)
            return 0;
        command.Parameters.Clear();
        // Instance appears only in the WHERE clause, so an update never changes the key. If no row
        // has that Instance, 0 rows are affected and 0 is returned.
        command.CommandText = "UPDATE [NedapSpecialConfiguration] SET WeighingThreshold = @WeighingThreshold, BadgeWaitingTimeout = @BadgeWaitingTimeout, BypassTicketForAutomaticWeighing = @BypassTicketForAutomaticWeighing, ManualWeighing = @ManualWeighing, ErrorLightOutput = @ErrorLightOutput, ErrorLightOutputDuration = @ErrorLightOutputDuration, WaitingVehicleClimb = @WaitingVehicleClimb, AdditionalWaitingForVehicle = @AdditionalWaitingForVehicle, NedapDeactivationOutput = @NedapDeactivationOutput, SpecialAutoZero = @SpecialAutoZero, NedapEnabled = @NedapEnabled, StableWeightTimeout = @StableWeightTimeout WHERE Instance = @Instance";
        AddParameters(item, command);
        return command.ExecuteNonQuery();
    }

    private static void AddParameters(SpecialConfigurationCfg item, IDbCommand command)
    {
        AddParameter(command, "@Instance", item.Instance);
        AddParameter(command, "@WeighingThreshold", item.WeighingThreshold);
        AddParameter(command, "@BadgeWaitingTimeout", item.BadgeWaitingTimeout);
        AddParameter(command, "@BypassTicketForAutomaticWeighing", item.BypassTicketForAutomaticWeighing);
        AddParameter(command, "@ManualWeighing", item.ManualWeighing);
        AddParameter(command, "@ErrorLightOutput", item.ErrorLightOutput);
        AddParameter(command, "@ErrorLightOutputDuration", item.ErrorLightOutputDuration);
        AddParameter(command, "@WaitingVehicleClimb", item.WaitingVehicleClimb);
        AddParameter(command, "@AdditionalWaitingForVehicle", item.AdditionalWaitingForVehicle);
        AddParameter(command, "@NedapDeactivationOutput", item.NedapDeactivationOutput);
        AddParameter(command, "@SpecialAutoZero", item.SpecialAutoZero);
        AddParameter(command, "@NedapEnabled", item.NedapEnabled);
        AddParameter(command, "@StableWeightTimeout", item.StableWeightTimeout);
    }

    private static void AddParameter(IDbCommand command, string name, object value)
    {
        IDbDataParameter parameter = command.CreateParameter();
        parameter.ParameterName = name;
        // ADO.NET sends SQL NULL only for DBNull.Value, so a null property such as an unset
        // ErrorLightOutput is converted before binding.
        parameter.Value = value ?? DBNull.Value;
        command.Parameters.Add(parameter);
    }

    /// <summary>
    /// Reports 1 for any non-null command without querying the database.
    /// </summary>
    protected override int CheckTable(IDbCommand command)
    {
        if(command == null)
            return 0;
        return 1;                                  
    }

    protected override int CreateTable(IDbCommand command)
    {
        if (command == null) 
            return 0;
        // The INT and BIT columns back the nullable int and bool properties. Instance is the
        // primary key, so each key value can occur in at most one row.
        command.CommandText = "CREATE TABLE [NedapSpecialConfiguration](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, WeighingThreshold NVARCHAR(12), BadgeWaitingTimeout INT, BypassTicketForAutomaticWeighing BIT, ManualWeighing NVARCHAR(12), ErrorLightOutput NVARCHAR(5), ErrorLightOutputDuration INT, WaitingVehicleClimb INT, AdditionalWaitingForVehicle INT, NedapDeactivationOutput NVARCHAR(5), SpecialAutoZero BIT, NedapEnabled BIT, StableWeightTimeout INT)";
        return command.ExecuteNonQuery();
    }
}

}
