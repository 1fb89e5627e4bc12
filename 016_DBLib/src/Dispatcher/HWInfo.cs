/*
 * Plain holder for hardware status: a list of SlotInfo expansion slots, which stays null until
 * assigned, plus memory, disk and running-time figures stored as strings.
 */
namespace DBLib.Dispatcher
{
    #region Usings

    using System.Collections.Generic;

    #endregion

    public class HWInfo
    {
        #region Properties

        public List<SlotInfo> ExpansionSlots { get; set; }

        public string MemoryUsage { get; set; }

        public string MemoryPercentage { get; set; }

        public string DiskUsage { get; set; }

        public string DiskPercentage { get; set; }

        public string RunningTime { get; set; }

        #endregion
    }
}
