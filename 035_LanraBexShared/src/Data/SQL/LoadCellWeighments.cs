/*
 * One weight reading, as text, for a load cell, with a Guid that groups readings and the reading
 * date.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class LoadCellWeighments
    {
        public int LoadCellWeighmentId { get; set; }
        public int LoadCellId { get; set; }
        public Guid GroupId { get; set; }
        public string Reading { get; set; }
        public DateTime ReadingDate { get; set; }
    }

}
