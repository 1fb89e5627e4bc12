/*
 * One weight reading, as text, for a scale, with a grouping Guid and the reading date.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class ScaleWeighments
    {
        public int ScaleWeighmentId { get; set; }
        public int ScaleId { get; set; }

        public Guid GroupId { get; set; }
        public string Reading { get; set; }
        public DateTime ReadingDate { get; set; }
    }

}
