/*
 * An error raised on a scale diagnostic, linked by ScaleDiagId, with code, optional message, date
 * and acknowledgement state. The acknowledger and acknowledgement date are nullable.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class ScaleErrors
    {
        public int ScaleErrorId { get; set; }
        public int ScaleDiagId { get; set; }
        public int ErrorCode { get; set; }
        public string? ErrorMessage { get; set; }
        public DateTime ErrorDate { get; set; }
        public bool isAcknowledged { get; set; }
        public string? AcknowledgedBy { get; set; }
        public DateTime? AcknowledgedDate { get; set; }
    }
}
