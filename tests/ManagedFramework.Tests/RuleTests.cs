/*
 * Tests several framework pieces on their own: how the reply parser classes server replies, how
 * the password type reads its Symmetric attribute, how the TCP operation frames reads on zero
 * bytes and answers its liveness test, and how the native printer parser escapes record values.
 * The socket tests open a listener on port 0 so the system picks a free port and connect through
 * TcpOperation.Open. They then play the peer by writing raw bytes from the accepted client, with
 * short sleeps that give those bytes time to arrive before the framework reads. Each test closes
 * its own sockets at the end.
 */
using ManagedFramework.Protocol;
using ManagedFramework.Sys.DataTypes;
using Xunit;

public class RuleTests
{
    [Fact]
    public void ReplyParser_TellsOkExecutionAndNetworkReplies()
    {
        var parser = ReplyParser.Instance;
        // A null reply means no answer came at all, so it is classed as a network error rather
        // than an execution error.
        Assert.Equal(ReplyParser.ErrorType.Network, parser.Error(null));
        Assert.Equal(ReplyParser.ErrorType.None, parser.Error("<ResultOperation><Ok>1</Ok></ResultOperation>"));
        Assert.Equal("1", parser.GetData("<ResultOperation><Ok>1</Ok></ResultOperation>"));
        string error = "<ResultOperation><Error><MsgDetails>Not found</MsgDetails><MsgDetailsExtra>Printer9</MsgDetailsExtra></Error></ResultOperation>";
        Assert.Equal(ReplyParser.ErrorType.Execution, parser.Error(error));
        // For an Error reply, GetData joins MsgDetails and MsgDetailsExtra with one space.
        Assert.Equal("Not found Printer9", parser.GetData(error));
    }

    [Fact]
    public void PasswordType_ReadsSymmetricWhereverTheReaderStarts()
    {
        // The same element is read once as the document root and once nested in a Field, so
        // specifyInitData has to find Password wherever MoveToContent leaves the reader.
        foreach (string xml in new[] { "<Password Symmetric=\"true\"/>", "<Field><Password Symmetric=\"true\"/></Field>" })
        {
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xml));
            reader.MoveToContent();
            Assert.True(((PasswordType)new PasswordType().specifyInitData(reader)).Symmetric);
        }
    }

    [Fact]
    public void TcpOperation_Test_AnswersAtOnceAndKeepsTheDataThatArrived()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        var operation = new ManagedFramework.Net.Sockets.TcpOperation();
        System.Net.Sockets.TcpClient client;
        Assert.True(operation.Open(out client, "127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port));
        using (var peer = listener.AcceptTcpClient())
        {
            // Test runs on a task with a two-second limit: with nothing sent yet it still has to
            // return true rather than block waiting for data.
            var test = System.Threading.Tasks.Task.Run(() => operation.Test(client));
            Assert.True(test.Wait(2000) && test.Result);
            peer.GetStream().Write(new byte[] { 0x4F, 0x4B, 0 }, 0, 3);
            System.Threading.Thread.Sleep(200);
            // Test is called again with data pending, and the later Read still returns "OK", so
            // Test leaves the pending bytes in place.
            Assert.True(operation.Test(client));
            Assert.Equal("OK", operation.Read(client));
        }
        client.Close();
        listener.Stop();
    }

    [Fact]
    public void TcpOperation_Read_ReturnsEachMessageUpToItsZeroByte()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        var operation = new ManagedFramework.Net.Sockets.TcpOperation();
        System.Net.Sockets.TcpClient client;
        Assert.True(operation.Open(out client, "127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port));
        using (var peer = listener.AcceptTcpClient())
        {
            var stream = peer.GetStream();
            stream.Write(new byte[] { 0x4F }, 0, 1);
            // The read starts while only the first byte of "OK" is on the wire, and this overload
            // has to wait across the 300 ms gap until the terminating zero byte arrives.
            var read = System.Threading.Tasks.Task.Run(() => operation.Read(client, 2000, 20));
            System.Threading.Thread.Sleep(300);
            // One write carries the end of "OK" and the whole messages "A" and "B"; the following
            // reads split them at each zero byte and keep the rest for the next call.
            stream.Write(new byte[] { 0x4B, 0, 0x41, 0, 0x42, 0 }, 0, 6);
            Assert.Equal("OK", read.Result);
            Assert.Equal("A", operation.Read(client, 2000, 20));
            Assert.Equal("B", operation.Read(client));

            // The server's read keeps a message whose zero byte has not come yet.
            stream.Write(new byte[] { 0x4F }, 0, 1);
            System.Threading.Thread.Sleep(200);
            // With only a partial message pending, the plain Read returns an empty string, and the
            // kept byte completes into "OK" once the rest arrives.
            Assert.Equal("", operation.Read(client));
            stream.Write(new byte[] { 0x4B, 0 }, 0, 2);
            System.Threading.Thread.Sleep(200);
            Assert.Equal("OK", operation.Read(client));

            // A character whose bytes come in two pieces is read whole.
            stream.Write(new byte[] { 0xC3 }, 0, 1);
            // The two bytes of one UTF-8 character arrive in separate writes, so decoding has to
            // wait for the whole character instead of returning a broken one.
            read = System.Threading.Tasks.Task.Run(() => operation.Read(client, 2000, 20));
            System.Threading.Thread.Sleep(300);
            stream.Write(new byte[] { 0xA8, 0 }, 0, 2);
            Assert.Equal("\u00E8", read.Result);
        }
        client.Close();
        listener.Stop();
    }

    [Fact]
    public void NativePrinterParser_EscapesTheRecordValueOfMobileFieldsAndBarcodes()
    {
        var table = new System.Data.DataTable();
        table.Columns.Add("Code");
        // The value holds &, < and >, so each printed XML fragment has to escape them; parsing the
        // output with XElement and comparing its Value shows the text came through unchanged.
        var row = table.Rows.Add("A&B<1>");
        var parser = new ManagedFramework.Device.Printer.NativePrinter.NativePrinterParser();
        var mobile = new ManagedFramework.Device.Printer.Field.Mobile { Field = new ManagedFramework.Device.Printer.Field.Value { Name = "Code" } };
        Assert.Equal("A&B<1>", System.Xml.Linq.XElement.Parse(parser.printMobileField(mobile, row)).Value);
        // Barcodes take their value from a ValueBarcode in FieldsList that names the same column,
        // so the same escaping is checked for both barcode kinds.
        var barcode = new ManagedFramework.Device.Printer.Command.Barcode { Type = ManagedFramework.Device.Printer.BarcodeType.Code128 };
        barcode.FieldsList.Add(new ManagedFramework.Device.Printer.Field.ValueBarcode { Name = "Code" });
        Assert.Equal("A&B<1>", System.Xml.Linq.XElement.Parse(parser.printBarcode(barcode, row)).Value);
        var mobileBarcode = new ManagedFramework.Device.Printer.Command.MobileBarcode { Type = ManagedFramework.Device.Printer.BarcodeType.Code128 };
        mobileBarcode.FieldsList.Add(new ManagedFramework.Device.Printer.Field.ValueBarcode { Name = "Code" });
        Assert.Equal("A&B<1>", System.Xml.Linq.XElement.Parse(parser.printMobileBarcode(mobileBarcode, row)).Value);
    }
}
