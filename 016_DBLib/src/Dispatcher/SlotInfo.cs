/*
 * Plain holder for one expansion slot, as listed in HWInfo.ExpansionSlots: an integer slot number,
 * an address string, present and installed flags, and a description.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class SlotInfo
    {
        #region Properties

        public int SlotNumber { get; set; }

        public string Address { get; set; }

        public bool PresentStatus { get; set; }

        public bool InstalledStatus { get; set; }

        public string Description { get; set; }

        #endregion
    }
}
