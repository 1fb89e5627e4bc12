namespace SeltaTro.Serial
{
    /// <summary>Serial parity; stored as its number (None 0, Odd 1, Even 2, as the port settings page offers them).</summary>
    public enum Parity { none, odd, even, mark, space }

    /// <summary>The card reader protocols CardReader decodes.</summary>
    public enum CardReaderModel { Chinese, HID, Deister, TRES, Simple, Patriot }
}
