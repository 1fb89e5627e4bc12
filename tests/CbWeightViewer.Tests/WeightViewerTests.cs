/*
 * Checks the weight viewer control and the scale, alibi, diagnostic and cryptography calls against
 * scale A as written to the state file by the Devices class fixture. xUnit builds a new test
 * object for each test, so the constructor returns scale A to an empty load with no tare and no
 * lock before every test. Each test then writes the load it needs with devices.Load and reads it
 * back through the library. Load rewrites the whole state file, so the maximum load of 60 and the
 * 4 cells hold in every test.
 */
using System;
using System.IO;
using System.Linq;
using CbWeightViewer;
using CbWeightViewer.GraphicControls;
using ScaleDefinition;
using Xunit;

public class WeightViewerTests : IClassFixture<Devices>
{
    readonly Devices devices;

    public WeightViewerTests(Devices devices)
    {
        this.devices = devices;
        // The load goes to 0 first so the zero below is accepted; the tare and lock that other
        // tests set are then cleared.
        devices.Load("0");
        Scale.Zero("A");
        Scale.ClearTare("A");
        Scale.Unlock("A");
    }

    [Fact]
    public void MetroCheck_WithoutMetroCrx_KeepsTheWeightViewerStopped()
    {
        Assert.False(File.Exists("/FlashDisk/Public/Metro.crx"));
        // With no Metro.crx the checksum stays unverified, so the viewer must not show the 12.00
        // kg put on the scale.
        Assert.False(MetroVersionManager.Instance.ChecksumVerified);
        devices.Load("12.00");
        var viewer = new UIWeightViewer { ScaleInstanceName = "A" };
        viewer.Start();
        var net = (Renvaren.UIElements.UILabel)typeof(UIWeightViewer).GetField("uiLabelNetValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(viewer);
        Assert.NotEqual("12.00", net.Text);
    }

    [Fact]
    public void WeightViewer_WithoutItsWeightService_StartsAndTakesAScaleName()
    {
        var viewer = new UIWeightViewer();
        // The weight service field is cleared by reflection; the test passes if setting the scale
        // name and Start throw nothing.
        typeof(UIWeightViewer).GetField("pWeightService", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(viewer, null);
        viewer.ScaleInstanceName = "A";
        viewer.Start();
    }

    [Fact]
    public void ScaleList_ComesFromTheBaseSoftware()
    {
        Assert.Equal(new[] { "A" }, Scale.GetScaleList());
        Assert.Equal(ScaleType.INTERNAL, Scale.GetScaleType("A"));
        Assert.Throws<InvalidNameException>(() => Scale.GetNet("Z"));
    }

    [Fact]
    public void ScaleManagement_AddsAndDeletesAScaleOfTheBaseSoftware()
    {
        var scale = ScaleManager.Instance.AddInternalScale();
        // A new internal scale takes the next letter after A; it is deleted again because other
        // tests expect a list of only A.
        Assert.Equal('B', scale.InstanceName);
        Assert.Equal(new[] { "A", "B" }, Scale.GetScaleList());
        ScaleManager.Instance.DeleteScale("B");
        Assert.Equal(new[] { "A" }, Scale.GetScaleList());
    }

    [Fact]
    public void Weights_NetGrossAndDisplay()
    {
        devices.Load("12.34");
        Assert.Equal("12.34 kg", Scale.GetGross("A").sValue);
        Assert.Equal(12.34f, Scale.GetNet("A").fValue);
        IDisplayData display = Scale.GetDisplayData("A");
        Assert.Equal("12.34", display.DisplayValue);
        Assert.Equal("kg", display.DisplayUnit);
        Assert.Equal("B", display.WeightType);
    }

    [Fact]
    public void Tare_PresetAndAutotare_AndTheirStatus()
    {
        devices.Load("12.34");
        Assert.True(Scale.SetTare("A", "2.00"));
        // 12.34 gross minus the 2.00 preset tare gives 10.34 net.
        Assert.Equal("10.34 kg", Scale.GetNet("A").sValue);
        Assert.True(Scale.GetTareStatus("A").PresetTare);
        Assert.Throws<SetFailureException>(() => Scale.SetTare("A", "x"));
        Assert.True(Scale.Autotare("A"));
        // Autotare takes the whole 12.34 kg as tare, so the net falls to 0.00.
        Assert.Equal("0.00 kg", Scale.GetNet("A").sValue);
        Assert.True(Scale.GetTareStatus("A").AutoTare);
        Assert.Equal(TareTypeEnum.T, Scale.GetDisplayData("A").TareType);
    }

    [Fact]
    public void Zero_AndStatusWord()
    {
        devices.Load("0.40");
        Assert.True(Scale.Zero("A"));
        Assert.True(Scale.GetCenterZero("A"));
        devices.Load("70");
        // 70 is above the MaxLoad of 60 in the state file, so the status reports overweight and
        // zeroing is refused.
        Assert.True(Scale.GetStatus("A").OverWeight);
        Assert.False(Scale.Zero("A"));
    }

    [Fact]
    public void Lock_AndUnitChange()
    {
        Assert.True(Scale.LockValid("A", 500));
        Assert.True(Scale.LockedWeight("A"));
        Assert.True(Scale.Unlock("A"));
        Assert.False(Scale.LockedWeight("A"));
        // The state file gives scale A only kg, so there is no other unit to change to.
        Assert.Throws<NoSecondaryUnitException>(() => Scale.ChangeUnit("A"));
    }

    [Fact]
    public void AlibiMemory_StoresAndFindsTheLegalRecord()
    {
        devices.Load("7.50");
        IMPPWeight record = EVDELIX.EvdelixNew("A", "1", "10");
        // The gross comes back right-aligned in 13 characters, unit included.
        Assert.Equal("      7.50 kg", record.Weight1.Brute);
        Assert.Equal(EVDELIXWeightStatus.OK, record.Status);
        Assert.Equal(record.ID, EVDELIX.GetEvdelix(record.ID).ID);
        Assert.Equal(record.ID, EVDELIX.EvdelixGetLast().ID);
        Assert.Null(EVDELIX.GetEvdelix(record.ID + 100));
    }

    [Fact]
    public void Diagnostics_DigitalCells()
    {
        devices.Load("8.00");
        Assert.Equal(4, DigitalScale.GetCellNo("A"));
        Assert.Equal(3, DigitalScale.GetCellDiagnostic("A", 3).Address);
        // Cell 5 is past the 4 cells in the state file, so it has no diagnostic.
        Assert.Null(DigitalScale.GetCellDiagnostic("A", 5));
        Assert.Equal(4, DigitalScale.GetCellsInternalCount("A").Count);
    }

    [Fact]
    public void Crc16_IsTheScaleBoardsCcitt_AndChecksTheSettingsLines()
    {
        Assert.Equal(0x31C3, Cryptography.GetCRC16(System.Text.Encoding.ASCII.GetBytes("123456789")));
        int crc = Cryptography.GetCRC16("G", 50777);
        // The value from GetCRC16 is accepted for the string it was made from and refused for
        // another one.
        Assert.True(Cryptography.VerifyCRC16("G", crc));
        Assert.False(Cryptography.VerifyCRC16("B", crc));
    }

    [Fact]
    public void Passwords_WrongOnesAreRefused()
    {
        Assert.False(Cryptography.CheckPassword("1", "2"));
        Assert.False(Cryptography.CheckPassword("x", "2"));
        Assert.False(Cryptography.CheckOneTimePassword("1", "2", false));
    }
}
