using System;
using System.Collections.Generic;
using System.IO;
using CbScaleCommunication;
using ScaleDefinition;
using Xunit;
using P = CbScaleCommunication.ScaleProperties.ScalesPropertiesType;
using F = CbScaleCommunication.ScaleFunctions.ScalesFunctionType;

// The scales answer through the NativeCore stand-in (stubs/native): the load on each scale comes from
// the state file named by DEVICE_STATE; zero, tares and alibi records live in the stand-in's memory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScaleCommunicationTests : IDisposable
{
    class Communication : LocalCommunication { }

    /// <summary>
    /// Sets the protected instance name and communication fields so that Scale's own methods work
    /// on the scale with that letter through a fresh Communication.
    /// </summary>
    class TestScale : Scale
    {
        public TestScale(char name)
        {
            pInstanceName = name;
            pCommunication = new Communication();
        }
    }

    /// <summary>
    /// GetTempFileName creates an empty file; xUnit builds a new instance for each test, so each
    /// test gets its own path.
    /// </summary>
    readonly string state = System.IO.Path.GetTempFileName();
    readonly Communication scale = new Communication();

    public ScaleCommunicationTests()
    {
        Environment.SetEnvironmentVariable("DEVICE_STATE", state);
        Load("0");
        // With false as the last argument a refused command returns false instead of throwing (see
        // the zero test), so setup does not fail if zero or tare clear is refused.
        scale.ExecuteCommandInternal('A', F.ZERO_SET, false);
        scale.ExecuteCommandInternal('A', F.TARE_CLEAR, false);
    }

    void Load(string load, string more = "")
    {
        // One key=value per line for scale A; extra keys such as Cells or Errors are appended
        // through more.
        File.WriteAllText(state, "ScaleA.Load=" + load + "\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\n" + more);
    }

    CurrentState Read()
    {
        // All six properties are read in one call, so gross, net, status and tares come from the
        // same reading.
        return new CurrentState(scale.ReadMultiValues('A', new List<P> { P.GROSS, P.NET, P.STATUS_WORD, P.TARE, P.TARE_P1, P.TARE_P2 }));
    }

    [Fact]
    public void ReadMultiValues_GivesWeightsAndStatusWordOfOneReading()
    {
        Load("12.34");
        CurrentState weight = Read();
        Assert.Equal("12.34 kg", weight.Gross);
        Assert.Equal("12.34 kg", weight.Net);
        Assert.Equal(TareTypeEnum.NONE, weight.TareSet);
        Assert.True(weight.StableWeight);
        Assert.False(weight.CenterZero || weight.OverWeight || weight.UnderWeight);
        // 70 is above MaxLoad=60, so the status word must report overweight.
        Load("70");
        Assert.True(Read().OverWeight);
    }

    [Fact]
    public void Tare_WrittenTareIsTakenOffTheNet_AndAnInvalidOneIsRefused()
    {
        Load("12.34");
        // A preset tare of 2.00 on a load of 12.34 leaves a net of 10.34.
        Assert.Equal("OK", scale.SetReplayToValue('A', P.TARE, "2.00"));
        Assert.Equal("10.34 kg", Read().Net);
        Assert.True(scale.GetValidFlag('A', ScalesFlag.ScalesFlagType.TARE_PRESET));
        // A negative tare is refused with NOT VALID, and the 2.00 tare stays until TARE_CLEAR.
        Assert.Equal("NOT VALID", scale.SetReplayToValue('A', P.TARE, "-1"));
        Assert.True(scale.ExecuteCommandInternal('A', F.TARE_CLEAR, false));
        Assert.Equal("12.34 kg", scale.GetValue('A', P.NET));
    }

    [Fact]
    public void Zero_SetsZeroNearZero_AndIsRefusedUnderLoad()
    {
        // A load of 0.50 is near zero, so zero is accepted and gross reads 0.00; 30.50 is refused,
        // returning false or throwing when the last argument is true.
        Load("0.50");
        Assert.True(scale.ExecuteCommandInternal('A', F.ZERO_SET, false));
        Assert.Equal("0.00 kg", scale.GetValue('A', P.GROSS));
        Assert.True(Read().CenterZero);
        Load("30.50");
        Assert.False(scale.ExecuteCommandInternal('A', F.ZERO_SET, false));
        Assert.Throws<Exception>(() => scale.ExecuteCommandInternal('A', F.ZERO_SET, true));
    }

    [Fact]
    public void AlibiMemory_NewRecordHoldsTheWeights_AndIsTheLastOne()
    {
        Load("5.00");
        List<string> record = scale.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_NEW, "A", "1", "10");
        Assert.Equal("EVDELIX NEW", record[0]);
        // Fields 2 to 4 of the new record are the scale name and two weights padded to the same
        // width; GETLAST must return exactly that record.
        string[] fields = record[1].Split(';');
        Assert.Equal(new[] { "A", "      5.00 kg", "      5.00 kg" }, new[] { fields[2], fields[3], fields[4] });
        Assert.Equal(record[1], scale.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_GETLAST, "", "", "")[1]);
    }

    [Fact]
    public void Parameters_AreWrittenAndRead_AndSavedOnlyWhenModified()
    {
        var port = new ScaleParameter(ScaleParameter.PARAM_PORT);
        Assert.Equal("OK", scale.SetParameter('A', ScaleParameter.PARAM_PORT, "COM2"));
        Assert.Equal("COM2", port.Load('A', scale));
        // Assigning the value already loaded leaves IsModified false; after Save the flag is
        // cleared again.
        port.Value = "COM2";
        Assert.False(port.IsModified);
        port.Value = "COM3";
        port.Save('A', scale);
        Assert.False(port.IsModified);
        Assert.Equal("COM3", scale.GetParameter('A', ScaleParameter.PARAM_PORT));

        var a = new TestScale('A');
        a.LoadParameters();
        Assert.Equal("COM3", a.PARAM_PORT);
    }

    [Fact]
    public void Scale_KindRoundingAndUnit()
    {
        Load("1");
        var a = new TestScale('A');
        Assert.Equal(ScaleType.INTERNAL, a.Type);
        Assert.False(a.IsDigital);
        // Decimals=2 in the state file makes 1.236 round to 1.24 with the unit kg.
        Assert.Equal("1.24 kg", a.RoundValue("1.236"));
        Assert.Equal("kg", a.MainMeasureUnit);
    }

    [Fact]
    public void Diagnostics_DigitalCellsAndErrorList()
    {
        // Four cells share the 8.00 load, 2.00 each, and the error list is 8D then 6.
        Load("8.00", "ScaleA.Cells=4\nScaleA.Errors=8D,6\n");
        var a = new TestScale('A');
        Assert.True(a.IsDigital && a.HasCells);
        Assert.Equal(4, a.CellsNo);
        IDCellStatus cell = a.Cell2Diagnostics;
        Assert.Equal(2, cell.Address);
        Assert.Equal("100002", cell.Serial);
        Assert.Equal(21.5m, cell.Temperature);
        Assert.Equal(new[] { "2.00", "2.00", "2.00", "2.00" }, a.CellsWeight);
        Assert.Equal("00000000", a.CellStatus[0].StatusWord);

        bool more = true;
        Assert.Equal(new[] { "8D", "6" }, a.GetErrorList(ref more));
        Assert.True(more);
        // After ResetError the list holds a single empty string, not an empty array.
        a.ResetError();
        Assert.Equal(new[] { "" }, a.GetErrorList(ref more));
    }

    [Fact]
    public void AScaleThatIsNotConnected_RaisesTheQueueError()
    {
        // Scale B has no entries in the state file, and the exception message carries the queue
        // error.
        Exception e = Assert.Throws<Exception>(() => scale.GetValue('B', P.GROSS));
        Assert.Contains("ERROR_PIPE_NOT_CONNECTED", e.Message);
    }

    [Fact]
    public void CellReport_IsParsed_AndAFaultyValueStopsTheParse()
    {
        // The comma in 0,99 is read as a decimal separator, and the cell status string maps to VER
        // then TEMP.
        var status = new DCellStatus(new Dictionary<string, string> { { "address no.", "3" }, { "corner adj.", "0,99" }, { "cell status", "*t" } });
        Assert.Equal(0.99m, status.CornerAdjustment);
        Assert.Equal(new List<DCellStatusError> { DCellStatusError.VER, DCellStatusError.TEMP }, status.Status);
        // An address that is not a number leaves Address at 0.
        Assert.Equal(0, new DCellStatus(new Dictionary<string, string> { { "address no.", "x" }, { "serial no.", "9" } }).Address);
    }

    [Fact]
    public void Sampling_StatusWordAndValues()
    {
        // The first item is the status text and the rest are the values; an unknown status text
        // gives ERROR.
        var sampling = new SamplingStatusDCStruct(new List<string> { "COEFF OK", "1.02", "0.98" });
        Assert.Equal(SamplingStatus.COEFF_OK, sampling.Status);
        Assert.Equal(new[] { "1.02", "0.98" }, sampling.Value);
        Assert.Equal(SamplingStatus.ERROR, new SamplingStatusDCStruct(new List<string> { "?" }).Status);
        Assert.Equal(1.5m, CB_Convert.ToDecimalNumber("1,5"));
        Assert.Equal(1.5m, CB_Convert.ToDecimalNumber("1.5"));
    }

    [Fact]
    public void EveryDeclaredProperty_HasALabel()
    {
        // Each property value of the enum must convert to a non-empty label; the failing value is
        // named in the message.
        foreach (P property in Enum.GetValues(typeof(P)))
            Assert.False(string.IsNullOrEmpty(ScaleProperties.ConvertEnum(property)), property.ToString());
    }

    public void Dispose()
    {
        File.Delete(state);
    }
}
