/*
 * Checks how the scale's status strings and weight text are decoded. StatusWord16 and
 * TareStatusWord8 take hex digits, while CellStatusWord8 and DigitalScaleStatus take strings of
 * '0' and '1' characters. Each test builds the object from a string and asserts its flags, the
 * StatusWord written back, or ValidValue being false for a wrong length or a bad character. The
 * last tests cover WeightValue parsing under two cultures, the text form of an alibi record, and
 * the lookup of status messages.
 */
using System;
using System.Globalization;
using System.Threading;
using ScaleDefinition;
using Xunit;

public class StatusWordTests
{
    [Fact]
    public void StatusWord16_DecodesHexDigitsRightToLeft()
    {
        var s = new StatusWord16("8201");
        Assert.True(s.ValidValue);
        Assert.True(s.SealedScale);
        Assert.True(s.StableWeight);
        Assert.True(s.CenterZero);
        Assert.False(s.OverWeight || s.TareSet || s.MinWeight);
        // A wrong length does not throw: three digits instead of four only leave ValidValue false.
        // A non-hex character throws FormatException instead.
        Assert.False(new StatusWord16("123").ValidValue);
        Assert.Throws<FormatException>(() => new StatusWord16("00G0"));
    }

    [Fact]
    public void TareStatusWord8_DecodesOneHexDigit()
    {
        // "6" is binary 0110, so it has two bits set. That matches the two preset-tare flags
        // expected true, while auto tare, the second preset and tare-off stay false.
        var t = new TareStatusWord8("6");
        Assert.True(t.PresetTare && t.PresetTare1);
        Assert.False(t.AutoTare || t.PresetTare2 || t.TareOFF);
        // A zero digit reads as tare off.
        Assert.True(new TareStatusWord8("0").TareOFF);
        Assert.False(new TareStatusWord8("12").ValidValue);
    }

    [Fact]
    public void CellStatusWord8_RightmostCharIsFirstField()
    {
        // Fields are read from the right. The last '1' is CELL_NOT_LINKED, the first field, and
        // the '1' second from the left is CELL_RESET.
        var c = new CellStatusWord8("01000001");
        Assert.True(c.ValidValue);
        Assert.True(c[CellStatusFields.CELL_NOT_LINKED]);
        Assert.True(c[CellStatusFields.CELL_RESET]);
        Assert.Equal("01000001", c.StatusWord);
        c.ResetField(CellStatusFields.CELL_NOT_LINKED);
        c.SetField(CellStatusFields.CELL_ID_ERROR);
        // Clearing the rightmost field gives "01000000", and setting CELL_ID_ERROR then puts a '1'
        // third from the right. That shows CELL_ID_ERROR is the third field.
        Assert.Equal("01000100", c.StatusWord);
        Assert.False(new CellStatusWord8("0000x000").ValidValue);
        Assert.False(new CellStatusWord8("0101").ValidValue);
    }

    [Fact]
    public void DigitalScaleStatus_ReadsFlagsFromTheRight()
    {
        // From the right, characters 0, 2 and 11 are '1'.
        var d = new DigitalScaleStatus("0000100000000101");
        Assert.True(d.ValidValue);
        Assert.True(d.ScaleNotLinked && d.IdError && d.CellsReset);
        Assert.False(d.ScaleNotConfigured || d.ScaleWarmup);
        // StatusWord writes the fields left to right, so it is the input reversed.
        Assert.Equal("1010000000010000", d.StatusWord);
        // Seventeen characters or a non-binary character make the word invalid.
        Assert.False(new DigitalScaleStatus("00000000000000001").ValidValue);
        Assert.False(new DigitalScaleStatus("000000000000000a").ValidValue);
    }

    [Fact]
    public void WeightValue_StripsPrefixAndUnit()
    {
        var old = Thread.CurrentThread.CurrentCulture;
        // Invariant culture fixes '.' as the decimal separator; the finally block restores the
        // thread's culture for later tests.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            // The trailing token is the unit and everything before it is the numeric text, prefix
            // included. The float value ignores the "PT" prefix.
            var w = WeightValue.FromString("PT 12.5 kg");
            Assert.Equal(12.5f, w.fValue);
            Assert.Equal("kg", w.sUdM);
            Assert.Equal("PT 12.5", w.sNumericValue);
            // Blank text reads as 0 rather than throwing, while text with no number throws
            // FormatException.
            Assert.Equal(0f, new WeightValue(" ").fValue);
            Assert.Throws<FormatException>(() => new WeightValue("abc 1x2 kg").fValue);
        }
        finally { Thread.CurrentThread.CurrentCulture = old; }
    }

    [Fact]
    public void WeightValue_ReadsTheDecimalsOnACommaCulture()
    {
        var old = Thread.CurrentThread.CurrentCulture;
        // it-IT uses ',' as its decimal separator. The asserts show both '.' and ',' still read as
        // decimals, and a minus sign after the prefix is kept.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        try
        {
            Assert.Equal(12.5f, WeightValue.FromString("12.5 kg").fValue);
            Assert.Equal(-0.25f, WeightValue.FromString("PT -0.25 kg").fValue);
            Assert.Equal(12.5f, WeightValue.FromString("12,5 kg").fValue);
        }
        finally { Thread.CurrentThread.CurrentCulture = old; }
    }

    [Fact]
    public void AlibiRecord_TextAndStatusMessage()
    {
        // Fields are joined with ';', and both the empty string and null become empty fields at
        // the end.
        Assert.Equal("1;100;80;20;;", new EVDELIXWeightInfo("1", "100", "80", "20", "", null).GetString());
        // The resource key is the enum member's name, and the text keeps a {0} placeholder for the
        // caller to fill.
        Assert.Equal("ID not found({0})", ScaleDefinition.ResourceManager.GetEVDELIXResource(EVDELIXWeightStatus.G_ID_NOT_FOUND.ToString()));
        Assert.Equal("Mini-Dalvito Locked", ScaleDefinition.ResourceManager.GetEVDELIXResource("S_EVDELIX_LOCKED"));
        // An unknown code gives null rather than an exception.
        Assert.Null(ScaleDefinition.ResourceManager.GetEVDELIXResource("NO_SUCH_CODE"));
    }
}
