/*
 * Checks scale A through the printing and scale calls, along with the record checksum and device
 * info, sharing one Devices instance across the whole class.
 */
using System;
using System.Data;
using CbScale;
using CbScale.Printing;
using ScaleDefinition;
using Xunit;

public class CbScaleTests : IClassFixture<Devices>
{
    readonly Devices devices;

    /// <summary>
    /// Runs before each test, loading 0, zeroing and clearing the tare, so no weight or tare
    /// carries over from an earlier test.
    /// </summary>
    public CbScaleTests(Devices devices)
    {
        this.devices = devices;
        devices.Load("0");
        ScaleDevice.Zero("A");
        ScaleDevice.ClearTare("A");
    }

    [Fact]
    public void GetWeightData_StoresALegalRecordOfTheScale()
    {
        devices.Load("3.25");
        IMPPWeight weight = Print.GetWeightData("A");
        Assert.True(weight.ID > 0);
        // The gross is right-aligned to a fixed width ahead of the unit.
        Assert.Equal("      3.25 kg", weight.Weight1.Brute);
        // An unknown scale name throws a plain Exception carrying this message.
        Assert.Equal("GetWeightData: Invalid scale name", Assert.Throws<Exception>(() => Print.GetWeightData("Q")).Message);
    }

    [Fact]
    public void ScaleDevice_PassesWeightsAndTareOn()
    {
        devices.Load("4.00");
        Assert.True(ScaleDevice.SetTare("A", "1.00"));
        // Net is gross 4.00 minus tare 1.00.
        Assert.Equal("3.00 kg", ScaleDevice.GetNet("A").sValue);
        Assert.Equal("4.00 kg", ScaleDevice.GetGross("A").sValue);
    }

    [Fact]
    public void DataChecker_RecordChecksumFindsAChangedValue()
    {
        var table = new DataTable();
        table.Columns.Add("Weight");
        table.Columns.Add("Crc", typeof(int));
        DataRow row = table.Rows.Add("12.5 kg", 0);
        row["Crc"] = DataChecker.GetChecksum(row, "Crc");
        // With the Crc column skipped, the row's checksum equals the checksum of its one other
        // value.
        Assert.Equal(DataChecker.GetChecksum("12.5 kg"), row["Crc"]);
        Assert.True(DataChecker.CheckRecord(row, "Crc"));
        row["Weight"] = "13.5 kg";
        Assert.False(DataChecker.CheckRecord(row, "Crc"));
    }

    [Fact]
    public void Info_DeviceTypeAndSerialNumber()
    {
        Assert.Equal(DeviceType.PRIVITEC100, Info.DDType);
        Assert.Equal("123456", Info.SerialNumber);
    }
}
