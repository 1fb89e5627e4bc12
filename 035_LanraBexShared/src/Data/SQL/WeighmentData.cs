/*
 * A weight reading keyed by scale serial number, with the group id kept as a string.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class WeighmentData
    {
        public string ScaleSN { get; set; }
        public string GroupId { get; set; }
        public string Reading { get; set; }
        public DateTime ReadingDate { get; set; }
    }
}
