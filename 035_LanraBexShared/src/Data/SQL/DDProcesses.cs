/*
 * Memory figures for one process: read-only, read-write, stack and reserved. DDMemoryId is a
 * nullable Guid, the same type as DDMemory.Oid, and PID is kept as text.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class DDProcesses
    {
        public int Id { get; set; }
        public Guid? DDMemoryId { get; set; }
        public string ProcessName { get; set; }
        public string PID { get; set; }
        public int? ReadOnly { get; set; }
        public int? ReadWrite { get; set; }
        public int? Stack { get; set; }
        public int? Reserved { get; set; }
    }
}
