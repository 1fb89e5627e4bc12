/*
 * Checks that LocalCommander replaces a reply with no Ok element by a fixed invalid-response error
 * and raises UMFStatusReceived with isUMFEnabled false, then reports the UMF up again after a
 * GROSS read succeeds; the "bridge" collection keeps it from running alongside the other tests in
 * that collection.
 */
using LanraBex.Client;
using LanraBex.Client.Net;
using LanraBex.Shared.Commands;
using Xunit;

[Collection("bridge")]
public class LocalCommanderTests
{
    [Fact]
    public void ReplyWithoutOkBecomesTheInvalidResponseErrorAndReportsUmfDown()
    {
        LocalCommander commander = new LocalCommander();
        UMFStatus status = null;
        commander.UMFStatusReceived += (s, e) => status = e;
        Assert.Equal("<ResultOperation><Error><MsgDetails>Invalid UMF Response, No Data Returned</MsgDetails></Error></ResultOperation>",
            commander.SendCommand("<Command><Name>Core.Unknown</Name></Command>"));
        Assert.False(status.isUMFEnabled);
        Assert.StartsWith("<READ Name=\"GROSS\">", commander.SendCommand(CommandManager.GetUMFCommandSyntax(UMFCommand.GetGross, "A").UMFSyntax, true));
        Assert.True(status.isUMFEnabled);
    }
}
