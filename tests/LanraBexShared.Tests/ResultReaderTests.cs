/*
 * Feeds hand-built ResultOperation replies to ResultReader and checks its parsing of weights, cell
 * lists, diagnostics and test flags, including Error replies. Read wraps the given Item elements
 * in an Ok READ element named "X", so each test supplies only the items.
 */
using System;
using System.Collections.Generic;
using LanraBex.Shared;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data.Device;
using LanraBex.Shared.Data.Serialization;
using Xunit;

public class ResultReaderTests
{
    static ResultOperation Read(string items)
    {
        return Serializer.GetResultOperation("<ResultOperation><Ok><READ Name=\"X\">" + items + "</READ></Ok></ResultOperation>");
    }

    [Fact]
    public void ScaleWeightKeepsSignAndDigitsOnly()
    {
        // Only sign, digits and dot are kept: " -12.5 kg" becomes -12.5. "1.2.3" cannot be parsed
        // and gives 0, and a missing Value gives -1.
        Assert.Equal(-12.5, ResultReader.ReadScaleWeight(Read("<Item Value=\" -12.5 kg\" />")));
        Assert.Equal(0, ResultReader.ReadScaleWeight(Read("<Item Value=\"1.2.3\" />")));
        Assert.Equal(-1, ResultReader.ReadScaleWeight(Read("<Item />")));
    }

    [Fact]
    public void ErrorReplyThrowsItsDetails()
    {
        ResultOperation err = Serializer.GetResultOperation("<ResultOperation><Error><MsgDetails>no scale</MsgDetails></Error></ResultOperation>");
        // For an Error reply, both readers throw with MsgDetails as the message.
        Assert.Equal("no scale", Assert.ThrowsAny<Exception>(() => ResultReader.ReadCellsWeight(err)).Message);
        Assert.Equal("no scale", Assert.ThrowsAny<Exception>(() => ResultReader.GetTestResult(err)).Message);
    }

    [Fact]
    public void CellsWeightAndCellReading()
    {
        ResultOperation r = Read("<Item Value=\"1.5\" /><Item Value=\"2\" />");
        // Cells are numbered from 1 in item order; the reading lists each value and then their
        // total, 1.5 + 2 = 3.5.
        Assert.Equal(new Dictionary<double, double> { { 1, 1.5 }, { 2, 2 } }, ResultReader.ReadCellsWeight(r));
        Assert.Equal("1.5,2,3.5", ResultReader.GetCellReading(r));
    }

    [Fact]
    public void CellDiagnosticFieldsAndTestResult()
    {
        CellDiagnostic d = ResultReader.ReadCellDiag(Read("<Item Name=\"address no.\" Value=\"3\" /><Item Name=\"serial no.\" Value=\"LC9\" /><Item Name=\"cell temp.\" Value=\"21.5\" /><Item Name=\"power supply\" Value=\"bad\" />"));
        Assert.Equal(3, d.AddressNumber);
        Assert.Equal("LC9", d.SerialNumber);
        Assert.Equal(21.5m, d.CellTemperature);
        // A value that cannot be parsed, such as "bad", becomes 0.
        Assert.Equal(0m, d.PowerSupply);
        // The test expects lowercase "true" to read as false.
        Assert.False(ResultReader.GetTestResult(Serializer.GetResultOperation("<ResultOperation><Ok><TEST Value=\"true\" /></Ok></ResultOperation>")));
    }
}
