/*
 * A log entry with level, message and extra details, plus whether it needs acknowledging, whether
 * it has been acknowledged, by whom and when.
 */
using System;

namespace LanraBex.Shared.Data.SQL
{
    public class ProcessLog
    {
        public DateTime CaptureDTTM { get; set; }
        public string LogLevel { get; set; }
        public string Message { get; set; }
        public string AdditionalInfo { get; set; }
        public bool AcknowledgeRequired { get; set; }
        public bool isAcknowledged { get; set; }
        public string AcknowledgedBy { get; set; }
        public DateTime AcknowledgedDTTM { get; set; }
    }
}
