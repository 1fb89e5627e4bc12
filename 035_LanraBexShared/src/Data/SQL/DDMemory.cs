/*
 * One memory snapshot from an IP address at a capture time: page size and page counts, byte usage,
 * kernel pages and stack totals. Every figure is nullable, so a value that was never reported
 * stays null instead of reading as zero.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class DDMemory
    {
        public int Id { get; set; }
        public Guid Oid { get; set; }
        public string IPAddress { get; set; }
        public DateTime? CaptureDTTM { get; set; }
        public int? PageSize { get; set; }
        public int? TotalPages { get; set; }
        public int? FreePages { get; set; }
        public int? MinFreePages { get; set; }
        public int? CurrentBytes { get; set; }
        public int? MaxUsedBytes { get; set; }
        public int? KernelPagesUsed { get; set; }
        public int? KernelPagesHeld { get; set; }
        public int? PagesConsumed { get; set; }
        public int? TotalRWPlusStack { get; set; }
    }
}
