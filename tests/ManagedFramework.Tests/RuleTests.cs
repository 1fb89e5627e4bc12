using ManagedFramework.Protocol;
using Xunit;

public class RuleTests
{
    [Fact]
    public void ReplyParser_TellsOkExecutionAndNetworkReplies()
    {
        var parser = ReplyParser.Instance;
        // A null reply counts as a network failure, not an execution error.
        Assert.Equal(ReplyParser.ErrorType.Network, parser.Error(null));
        Assert.Equal(ReplyParser.ErrorType.None, parser.Error("<ResultOperation><Ok>1</Ok></ResultOperation>"));
        Assert.Equal("1", parser.GetData("<ResultOperation><Ok>1</Ok></ResultOperation>"));
        string error = "<ResultOperation><Error><MsgDetails>Not found</MsgDetails><MsgDetailsExtra>Printer9</MsgDetailsExtra></Error></ResultOperation>";
        Assert.Equal(ReplyParser.ErrorType.Execution, parser.Error(error));
        // The error text is MsgDetails and MsgDetailsExtra joined by one space.
        Assert.Equal("Not found Printer9", parser.GetData(error));
    }
}
