/*
 * An error raised on a load cell diagnostic, linked by LoadCellDiagId, with code, optional text,
 * date and acknowledgement state. The acknowledger and acknowledgement date are nullable.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class LoadCellErrors
    {
        public int LoadCellErrorId { get; set; }
        public int LoadCellDiagId { get; set; }
        public int ErrorCode { get; set; }
        public string? ErrorText { get; set; }
        public DateTime ErrorDate { get; set; }
        public bool isAcknowledged { get; set; }
        public string? AcknowledgedBy { get; set; }
        public DateTime? AcknowledgedDate { get; set; }
    }
}
