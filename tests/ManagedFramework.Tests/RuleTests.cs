using ManagedFramework.Protocol;
using ManagedFramework.Sys.DataTypes;
using Xunit;

public class RuleTests
{
    [Fact]
    public void ReplyParser_TellsOkExecutionAndNetworkReplies()
    {
        var parser = ReplyParser.Instance;
        Assert.Equal(ReplyParser.ErrorType.Network, parser.Error(null));
        Assert.Equal(ReplyParser.ErrorType.None, parser.Error("<ResultOperation><Ok>1</Ok></ResultOperation>"));
        Assert.Equal("1", parser.GetData("<ResultOperation><Ok>1</Ok></ResultOperation>"));
        string error = "<ResultOperation><Error><MsgDetails>Not found</MsgDetails><MsgDetailsExtra>Printer9</MsgDetailsExtra></Error></ResultOperation>";
        Assert.Equal(ReplyParser.ErrorType.Execution, parser.Error(error));
        Assert.Equal("Not found Printer9", parser.GetData(error));
    }

    [Fact]
    public void PasswordType_ReadsSymmetricWhereverTheReaderStarts()
    {
        foreach (string xml in new[] { "<Password Symmetric=\"true\"/>", "<Field><Password Symmetric=\"true\"/></Field>" })
        {
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xml));
            reader.MoveToContent();
            Assert.True(((PasswordType)new PasswordType().specifyInitData(reader)).Symmetric);
        }
    }
}
