/*
 * Checks how CommandManager builds UMF and DD command strings, how Serializer round-trips objects
 * and parses ResultOperation replies, how ZENDALIA replies are read, including broken ones, and
 * which keys LanraBexConfiguration accepts for SQL connection strings.
 */
using System;
using LanraBex.Shared;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data;
using LanraBex.Shared.Data.Serialization;
using LanraBex.Shared.Data.SQL;
using Xunit;

public class CommandsTests
{
    [Fact]
    public void UmfCommandIsWrappedWithAliasAndClientNamesGiveTheSameCommand()
    {
        CommandTagData tag = CommandManager.GetUMFCommandSyntax(UMFCommand.GetGross, "A1");
        // CommandSyntax is "UMF|" followed by the UMF XML; UMFSyntax is that XML alone.
        Assert.Equal("UMF|<Command><Name>Core.SERVICECALL</Name><Data><Alias>A1</Alias><COMMAND><READ Name=\"GROSS\" /></COMMAND></Data></Command>", tag.CommandSyntax);
        // GetScaleWeight builds the same XML as GetGross.
        Assert.Equal(tag.UMFSyntax, CommandManager.GetUMFCommandSyntax(UMFCommand.GetScaleWeight, "A1").UMFSyntax);
        Assert.Contains("<TEST Name=\"STAND STILL\" />", CommandManager.GetUMFCommandSyntax(UMFCommand.GetTestStandstill, "A").UMFSyntax);
    }

    [Fact]
    public void DataElementCellNumberAndVariableRules()
    {
        Assert.Equal("<Command><Name>Core.BSPInfo</Name></Command>", CommandManager.GetUMFCommandSyntax(UMFCommand.GetBSPInfo, "A").UMFSyntax);
        Assert.Equal("<Command><Name>Core.GetAlias</Name><Data /></Command>", CommandManager.GetUMFCommandSyntax(UMFCommand.GetAliasCodesOperation, "A").UMFSyntax);
        // The cell number argument, 3 here, goes into the READ name.
        Assert.Contains("<READ Name=\"CELL 3 DIAG\" />", CommandManager.GetUMFCommandSyntax(UMFCommand.GetLoadCellDiag, "A", 3, "").UMFSyntax);
        // With no cell number, the %%CELLNO%% placeholder is left in place.
        Assert.Contains("CELL %%CELLNO%% DIAG", CommandManager.GetUMFCommandSyntax(UMFCommand.CellDiag, "A").UMFSyntax);
        // The fourth argument becomes the WRITE Value.
        Assert.Contains("<WRITE Name=\"TARE\" Value=\"12.5\" />", CommandManager.GetUMFCommandSyntax(UMFCommand.SetTare, "A", 0, "12.5").UMFSyntax);
    }

    [Fact]
    public void DdAndRepeatCommands()
    {
        // The count follows the name with no separator, and the command follows "|":
        // "UMFREPEAT5|X".
        Assert.Equal("UMFREPEAT5|X", CommandManager.GetDDCommandSyntax(DDCommandName.UMFRepeat, "X", "5").CommandSyntax);
        Assert.Equal("DISCONNECT|bye", CommandManager.GetDDCommandSyntax(DDCommandName.Disconnect, "", "bye").CommandSyntax);
        CommandTagData repeat = CommandManager.GetRepeatCommand(UMFCommand.GetNet, "1000", "A");
        // The repeat interval is joined the same way, ahead of the full service-call XML.
        Assert.Equal("UMFREPEAT1000|" + repeat.UMFSyntax, repeat.CommandSyntax);
        Assert.StartsWith("<Command><Name>Core.SERVICECALL</Name>", repeat.UMFSyntax);
    }

    [Fact]
    public void SerializerRoundTripAndReplyParsing()
    {
        string xml = Serializer.SerializeClass<WhoAmI>(new WhoAmI { MyIP = "10.0.0.5", MyType = IAmType.Securion_Mimelix, extendedData = "SN1" });
        WhoAmI back = Serializer.DeSerializeObejctByString<WhoAmI>(xml);
        // The test expects the type to come back as Device, not as the value that was serialized,
        // while extendedData survives.
        Assert.Equal(IAmType.Device, back.MyType);
        Assert.Equal("SN1", back.extendedData);
        // Empty input gives null rather than an exception, while truncated XML throws.
        Assert.Null(Serializer.DeSerializeObejctByString<CheckInResponse>(""));
        ResultOperation r = Serializer.GetResultOperation("<ResultOperation><Ok><SN Value=\"42\" /></Ok></ResultOperation>");
        Assert.Equal("42", r.ok.SN.Value);
        Assert.ThrowsAny<Exception>(() => Serializer.GetResultOperation("<ResultOperation><Ok>"));
    }

    [Fact]
    public void ZendaliaResponseIsParsedAndAFaultyOneReportsItsError()
    {
        ZENDALIAResponse z = RequestResponse.GetZENDALIAResponse("<ZENDALIA><TagID Value=\"t1\" /><UMFResponse><ResultOperation><Ok><TEST Name=\"SCALE ERROR\" Value=\"TRUE\" /></Ok></ResultOperation></UMFResponse></ZENDALIA>");
        Assert.Equal("t1", z.Tag.Value);
        Assert.True(ResultReader.GetTestResult(z.umfResponse.resultOperation));
        // A malformed ZENDALIA reply still yields an object, with ResponseError set.
        Assert.NotNull(RequestResponse.GetZENDALIAResponse("<ZENDALIA>").ResponseError);
    }

    [Fact]
    public void SqlConnectionStringOnlyForKeysDivisibleByTen()
    {
        // 25 is not a multiple of ten, so no connection string comes back; with the second
        // argument true, the string ends with ApplicationIntent=ReadOnly.
        Assert.Equal("key invalid", LanraBexConfiguration.GetSQLCn(25));
        Assert.EndsWith("Database=LanraBex;User Id=appuser;Password=<DB_PASSWORD>;ApplicationIntent=ReadOnly", LanraBexConfiguration.GetSQLCn(20, true));
    }
}
