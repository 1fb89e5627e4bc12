/*
 * Builds the text of commands sent to a device. Two tables map each UMFCommand and DDCommandName
 * value to its settings. CommandManager looks a value up, fills in placeholders and returns a
 * CommandTagData holding the result. A UMF command becomes a Command element with a Name and an
 * optional Data part, and is then wrapped in the "UMF|" DD command, so its outgoing text starts
 * with that prefix. The tables are rebuilt as new lists on every lookup, so no state is shared
 * between calls, and a %%NAME%% placeholder stays in the text unless the caller supplies its
 * value.
 */
namespace LanraBex.Shared.Commands
{
    using LanraBex.Shared.Data;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Pairs a DD command name with its command text and an identity string; it holds data only.
    /// </summary>
    public class DDCommand
    {
        public DDCommandName CommandName { get; set; }
        public string CommandSyntax { get; set; }
        public string CommandIdentity { get; set; }
    }

    public static class CommandData
    {
        /// <summary>
        /// Table with one row per UMFCommand value. Name fills the Name element, and when
        /// isDataRequired is set, DataString becomes the Data content. In it, %%ALIAS%% is later
        /// replaced by an Alias element, and the VariableName text is replaced by caller data. Rows
        /// with isDataRequired false get no Data element at all. A new list is built per call, so
        /// editing a row here changes every later lookup.
        /// </summary>
        public static List<UMFCommandData> GetUMFCommandNames()
        {
            return new List<UMFCommandData>()
            {
                new UMFCommandData() {DisplayName = "Get BSP Info", commandItem = UMFCommand.GetBSPInfo, Name = "Core.BSPInfo", isDataRequired = false, DataString = null, DigitalOnly = false },

                new UMFCommandData() {DisplayName = "Get Legal Instrument", commandItem = UMFCommand.GetLegalInstrument, Name = "Core.GetLegalInstrument", isDataRequired = true, DataString = null,DigitalOnly = false  },
                new UMFCommandData() {DisplayName = "Get Serial Number", commandItem = UMFCommand.GetSerialNumber, Name = "Bilancia.GetSN", isDataRequired = false, DataString = null, DigitalOnly = false},
                new UMFCommandData() {DisplayName = "Get Alias", commandItem = UMFCommand.GetAlias, Name = "Core.GetAlias", isDataRequired = true, DataString = null, DigitalOnly = false},
                new UMFCommandData() {DisplayName = "Get DateTime", commandItem = UMFCommand.GetDateTime, Name = "Core.GetDatetime", isDataRequired = true, DataString = null,DigitalOnly = false },
                new UMFCommandData() {DisplayName="BackLight ON", commandItem = UMFCommand.BackLightOn, Name = "Core.Backlight", isDataRequired = true, DataString = "<Status Value=\"ON\" />", DigitalOnly = false},
                new UMFCommandData() {DisplayName="BackLight OFF", commandItem = UMFCommand.BackLightOff, Name = "Core.Backlight", isDataRequired = true, DataString = "<Status Value=\"OFF\" />", DigitalOnly = false},
                new UMFCommandData() {DisplayName="VNC START", commandItem = UMFCommand.VNCStart, Name = "Core.VNCStart", isDataRequired = true, DataString = "<PSW Value=\"VNC_PASSWORD\" />", isVariable = true, VariableName = "VNC_PASSWORD"},
                new UMFCommandData() {DisplayName="VNC STOP", commandItem = UMFCommand.VNCStop, Name = "Core.VNCStop", isDataRequired = true, DataString = null, DigitalOnly = false},
                new UMFCommandData() {DisplayName="Restart Device", commandItem = UMFCommand.RestartDevice, Name = "Core.Restart", isDataRequired = true, DataString = null, DigitalOnly = false},
                new UMFCommandData() {DisplayName = "Get Gross Weight", commandItem = UMFCommand.GetGross, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"GROSS\" /></COMMAND>", DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Get NET Weight", commandItem = UMFCommand.GetNet, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"NET\" /></COMMAND>", DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Get Tare Weight", commandItem = UMFCommand.GetTare, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"TARE\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Set Tare Weight", commandItem = UMFCommand.SetTare, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><WRITE Name=\"TARE\" Value=\"%%TAREVAL%%\" /></COMMAND>",DigitalOnly = false, isVariable = true, VariableName = "%%TAREVAL%%" },
                new UMFCommandData() {DisplayName = "Get Cell weight", commandItem = UMFCommand.GetCellWeight, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"CELLS WEIGHT\" /></COMMAND>",DigitalOnly = true },
                new UMFCommandData() {DisplayName = "Get Total Cells", commandItem = UMFCommand.TotalCells, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"CELLS NO\" /></COMMAND>", DigitalOnly = true },
                new UMFCommandData() {DisplayName = "Cell Diagnostic", commandItem = UMFCommand.CellDiag, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"CELL %%CELLNO%% DIAG\" /></COMMAND>" ,DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Scale Diagnostic", commandItem = UMFCommand.GetScaleDiag, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><READ Name=\"SCALE DIAG\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Set Zero Weight", commandItem = UMFCommand.SetZero, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><EXEC Name=\"ZERO SET\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Test Scale Error", commandItem = UMFCommand.TestScaleError, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><TEST Name=\"SCALE ERROR\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Test Config Error", commandItem = UMFCommand.TestConfigError, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><TEST Name=\"CONFIG ERROR\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Test Center Zero", commandItem = UMFCommand.TestCenterZero, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><TEST Name=\"CENTER ZERO\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Test Scale Stable", commandItem = UMFCommand.TestScaleStable, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><TEST Name=\"STAND STILL\" /></COMMAND>",DigitalOnly = false },
                new UMFCommandData() {DisplayName = "Test Weight Lock", commandItem = UMFCommand.TestWeightLock, Name = "Core.SERVICECALL", isDataRequired = true, DataString = "%%ALIAS%%<COMMAND><TEST Name=\"WEIGHT LOCKED\" /></COMMAND>", DigitalOnly = false }

            };
        }

        /// <summary>
        /// Table with one row per DDCommandName value, holding the prefix that starts its command
        /// text. Extended data is appended directly after the prefix. A placeholder inside a
        /// prefix, such as %%INTERVAL%% before the pipe, therefore ends up ahead of the appended
        /// data, while Disconnect's %%REASON%% sits after its pipe. The SendInitData prefix has no
        /// trailing pipe.
        /// </summary>
        public static List<DDCommandData> GetDDCommands()
        {
            return new List<DDCommandData>()
            {
                new DDCommandData() {DisplayName = "UMF Command", commandItem = DDCommandName.UMFCommand, DataStringPrefix = "UMF|"},
                new DDCommandData() {DisplayName = "Echo Message", commandItem = DDCommandName.Echo, DataStringPrefix = "ECHO|"},
                new DDCommandData() {DisplayName = "Initalize UMF", commandItem = DDCommandName.UMFOn, DataStringPrefix = "UMFON|"},
                new DDCommandData() {DisplayName = "Disconnect UMF", commandItem = DDCommandName.UMFOff, DataStringPrefix = "UMFOFF|"},
                new DDCommandData() {DisplayName = "AutoRepeat UMF", commandItem = DDCommandName.UMFRepeat, DataStringPrefix = "UMFREPEAT%%INTERVAL%%|", isVariable = true, VariableName = "%%INTERVAL%%"},
                new DDCommandData() {DisplayName = "Stop AutoRepeat", commandItem = DDCommandName.UMFRepeatOff, DataStringPrefix = "UMFREPEATOFF|"},
                new DDCommandData() {DisplayName = "Disconnect", commandItem = DDCommandName.Disconnect, DataStringPrefix = "DISCONNECT|%%REASON%%", isVariable = true, VariableName = "%%REASON%%"},
                new DDCommandData() {DisplayName = "Send Init Data", commandItem = DDCommandName.SendInitData, DataStringPrefix = "SENDINITDATA"},
                new DDCommandData() {DisplayName = "Load Cell Diagnositc", commandItem = DDCommandName.LoadCellDiag, DataStringPrefix = "LOADCELLDIAG|"},
                new DDCommandData() {DisplayName = "Load Cell Diag Repeat", commandItem = DDCommandName.LoadCellDiagRepeat, DataStringPrefix = "LOADCELLDIAGREPEAT%%INTERVAL%%|", isVariable = true, VariableName = "%%INTERVAL%%"},
                new DDCommandData() {DisplayName = "Load Cell Diag Off", commandItem = DDCommandName.LoadCellDiagRepeatOff, DataStringPrefix = "LOADCELLDIAGREPEATOFF|"},
                new DDCommandData() {DisplayName = "Scale Diagnositc", commandItem = DDCommandName.ScaleDiag, DataStringPrefix = "SCALEDIAG|"}
            };
        }

        public static List<NetCommand> GetNetCommands()
        {
            return new List<NetCommand>();
        }
    }



    /// <summary>
    /// Settings for one UMF command row, read by CommandManager.GetUMFCommandSyntax.
    /// </summary>
    public class UMFCommandData
    {
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public UMFCommand commandItem { get; set; }

        /// <summary>
        /// False means no Data element is written; true with a null DataString writes "&lt;Data
        /// /&gt;".
        /// </summary>
        public bool isDataRequired { get; set; }
        public string DataString { get; set; }
        public bool DigitalOnly { get; set; }
        public bool isVariable { get; set; }
        /// <summary>
        /// The exact text replaced in the finished command, but only when isVariable is set and
        /// non-empty variable data is passed.
        /// </summary>
        public string VariableName { get; set; }
    }

    public class DDCommandData
    {
        public string DisplayName { get; set; }
        public DDCommandName commandItem { get; set; }

        public string DataStringPrefix { get; set; }
        public bool isVariable { get; set; }
        public string VariableName { get; set; }
    }

    /// <summary>
    /// Result of building a command. The builders here fill identity, type, name and text, set
    /// isSent and isReceived to false, and leave SendDTTM, ReceiveDTTM and CommandReply at their
    /// defaults. CommandSyntax is the full outgoing text with its DD prefix. UMFSyntax is the bare
    /// Command element without the prefix and is set only for UMF commands.
    /// </summary>
    public class CommandTagData
    {
        public System.Guid Identity { get; set; }
        public CommandTypes CommandType { get; set; }
        public string CommandName { get; set; }
        public System.DateTime SendDTTM { get; set; }
        public string CommandSyntax { get; set; }
        public string UMFSyntax { get; set; }
        public System.DateTime ReceiveDTTM { get; set; }
        public string CommandReply { get; set; }
        public bool isSent { get; set; }
        public bool isReceived { get; set; }
    }

    public enum CommandTypes
    {
        UMFCommand,
        DDCommand
    }
    public enum DDCommandName
    {
        UMFCommand,
        UMFOn,
        UMFOff,
        UMFRepeat,
        UMFRepeatOff,
        Echo,
        Disconnect,
        SendInitData,
        LoadCellDiag,
        LoadCellDiagRepeat,
        LoadCellDiagRepeatOff,
        ScaleDiag
    }

    /// <summary>
    /// Rows are looked up by underlying value, so an alias below finds the same row as the member
    /// it equals. For an aliased value Enum.ToString may return either name, and that text is what
    /// GetUMFCommandSyntax stores in CommandName.
    /// </summary>
    public enum UMFCommand
    {
        GetBSPInfo, 
        GetLegalInstrument,
        GetSerialNumber,
        GetAlias,
        GetDateTime,
        BackLightOn,
        BackLightOff,
        VNCStart,
        VNCStop,
        RestartDevice,
        GetGross,
        GetNet,
        GetTare,
        SetTare,
        GetCellWeight,
        TotalCells,
        CellDiag,
        GetScaleDiag,
        SetZero,
        TestScaleError,
        TestConfigError,
        TestScaleStable,
        TestWeightLock,
        TestCenterZero,

        // Names the client (034) uses for the same commands
        GetScaleWeight = GetGross,
        GetCellsWeight = GetCellWeight,
        GetLoadCellDiag = CellDiag,
        GetTestErrorState = TestScaleError,
        GetTestConfigurationError = TestConfigError,
        GetTestCentreZero = TestCenterZero,
        GetTestStandstill = TestScaleStable,
        GetTestWeightLocked = TestWeightLock,
        GetAliasCodesOperation = GetAlias,
        GetCellOperationsPerformed = TotalCells,
        GetSystemStatus = GetScaleDiag,
        GetDeviceTime = GetDateTime
    }

    public static class CommandManager
    {
        /// <summary>
        /// Passes cell number 0 and empty variable data, so %%CELLNO%% and any VariableName
        /// placeholder stay unreplaced.
        /// </summary>
        public static CommandTagData GetUMFCommandSyntax(UMFCommand commandItem, string aliasCode)
        {
            return GetUMFCommandSyntax(commandItem, aliasCode, 0, "");
        }


        /// <summary>
        /// Looks up the row, builds the Command element, applies the substitutions and wraps the
        /// result in the "UMF|" DD command. Returns null only for a value missing from the table.
        /// Example: GetGross with alias "A1" gives UMFSyntax
        /// &lt;Command&gt;&lt;Name&gt;Core.SERVICECALL&lt;/Name&gt;&lt;Data&gt;&lt;Alias&gt;A1&lt;/Alias&gt;&lt;COMMAND&gt;&lt;READ
        /// Name="GROSS" /&gt;&lt;/COMMAND&gt;&lt;/Data&gt;&lt;/Command&gt;, and CommandSyntax is
        /// that text with "UMF|" in front.
        /// </summary>
        public static CommandTagData GetUMFCommandSyntax(UMFCommand commandItem, string aliasCode, int CellNumber, string variableData)
        {
            List<UMFCommandData> umfCommands = CommandData.GetUMFCommandNames();
            // Find returns the first row whose commandItem has the same value, so an alias matches
            // its original member.
            UMFCommandData selectedUMFCommand = umfCommands.Find(x => x.commandItem.Equals(commandItem));
            if (selectedUMFCommand == null)
            {
                return null;
            }
            string UMFCMD = "<Command><Name>" + selectedUMFCommand.Name + "</Name>";
            if (selectedUMFCommand.isDataRequired)
            {
                if (selectedUMFCommand.DataString != null)
                {
                    UMFCMD = UMFCMD + "<Data>";
                    string UMFData = selectedUMFCommand.DataString;
                    if (selectedUMFCommand.DataString.Contains("%%ALIAS%%"))
                    {
                        // The alias text is inserted verbatim; a null aliasCode yields an empty
                        // <Alias></Alias>.
                        UMFData = UMFData.Replace("%%ALIAS%%", String.Format("<Alias>{0}</Alias>", aliasCode));
                        
                    }
                    // Only the CellDiag row carries %%CELLNO%%. Cell 3 turns "CELL %%CELLNO%%
                    // DIAG" into "CELL 3 DIAG", while a cell number of 0 or less leaves the
                    // placeholder in place.
                    if (commandItem == UMFCommand.CellDiag && CellNumber > 0)
                    {
                        UMFData = UMFData.Replace("%%CELLNO%%", CellNumber.ToString());
                    }

                    UMFCMD = UMFCMD + UMFData;
                    UMFCMD = UMFCMD + "</Data>";
                }
                else
                {
                    UMFCMD = UMFCMD + "<Data />";
                }
            }
            
            UMFCMD = UMFCMD + "</Command>";

            // Runs on the whole finished command, so every occurrence of VariableName is replaced.
            // For example, SetTare with "2.5" turns Value="%%TAREVAL%%" into Value="2.5".
            if (selectedUMFCommand.isVariable && variableData != "")
            {
                UMFCMD = UMFCMD.Replace(selectedUMFCommand.VariableName, variableData);
            }

            // The DD builder adds the "UMF|" prefix and a fresh Guid. Its UMFCommand row exists,
            // so dd is not null here. The returned tag reuses that Guid, marks itself as a UMF
            // command and keeps the bare element in UMFSyntax.
            CommandTagData dd = GetDDCommandSyntax(DDCommandName.UMFCommand, UMFCMD);
            return new CommandTagData() { Identity = dd.Identity, CommandType = CommandTypes.UMFCommand, CommandName = commandItem.ToString(), CommandSyntax = dd.CommandSyntax, UMFSyntax = UMFCMD, isReceived =false, isSent = false };
        }

        /// <summary>
        /// Builds the text as prefix plus extendedData, then replaces the row's VariableName with
        /// variableData when the row is variable and the data is non-empty; this replacement also
        /// covers the appended data. Each call yields a new Guid. Example: UMFRepeat with
        /// extendedData "&lt;Command&gt;…&lt;/Command&gt;" and variableData "5" gives
        /// "UMFREPEAT5|&lt;Command&gt;…&lt;/Command&gt;"; with empty variableData, "%%INTERVAL%%"
        /// stays literal.
        /// </summary>
        public static CommandTagData GetDDCommandSyntax(DDCommandName commandItem, string extendedData = "",string variableData = "")
        {
            List<DDCommandData> ddCommands = CommandData.GetDDCommands();
            DDCommandData selectedDDCommand = ddCommands.Find(x => x.commandItem.Equals(commandItem));
            if (selectedDDCommand == null)
            {
                return null;
            }
            string ddString = selectedDDCommand.DataStringPrefix;
            if (extendedData != "")
            {
                ddString = ddString + extendedData;
            }
            if (selectedDDCommand.isVariable && variableData != "")
            {
                ddString = ddString.Replace(selectedDDCommand.VariableName, variableData);
            }

            return new CommandTagData() { Identity = System.Guid.NewGuid(), CommandType = CommandTypes.DDCommand, CommandName = commandItem.ToString(), CommandSyntax = ddString, isReceived = false, isSent = false };
        }

        /// <summary>
        /// Builds a UMF command, strips its "UMF|" prefix and embeds the bare element in a
        /// UMFRepeat command, using interval as the %%INTERVAL%% value. The result keeps the UMF
        /// command's Guid and type. It uses the short overload, so no cell number or variable data
        /// is applied.
        /// </summary>
        public static CommandTagData GetRepeatCommand(UMFCommand umfCommand, string interval, string AliasCode)
        {
            CommandTagData UMFCommand = GetUMFCommandSyntax(umfCommand, AliasCode);
            // Replace removes every "UMF|" in the text, not only the leading one. For a value
            // missing from the UMF table, UMFCommand is null here and this line throws
            // NullReferenceException.
            string UMFSyntaxString = UMFCommand.CommandSyntax.Replace("UMF|", "");
            CommandTagData Command = GetDDCommandSyntax(DDCommandName.UMFRepeat, UMFSyntaxString, interval);

            return new CommandTagData() { CommandName = umfCommand.ToString(), CommandSyntax = Command.CommandSyntax, UMFSyntax =UMFSyntaxString, CommandType = CommandTypes.UMFCommand, Identity = UMFCommand.Identity, isSent = false, isReceived = false };
        }
    }
}
