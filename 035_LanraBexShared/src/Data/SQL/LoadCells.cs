/*
 * A load cell on a scale, holding its Scales object, address number, firmware, serial number and
 * corner adjustment.
 */
namespace LanraBex.Shared.Data.SQL
{
    public class LoadCells
    {
        public int LoadCellId { get; set; }
        public Scales Scale { get; set; }
        public int AddressNum { get; set; }
        public string Firmware { get; set; }
        public string SerialNumber { get; set; }
        public float CornerAdjustment { get; set; }
    }

}
