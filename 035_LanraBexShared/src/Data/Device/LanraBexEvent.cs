/*
 * Base class for device events. EventType starts as Unknown, and each subclass constructor
 * overwrites it after this base constructor has run.
 */
namespace LanraBex.Shared.Data.Device
{
    public class LanraBexEvent
    {
        public LanraBexEventType EventType { get; set; }
        public LanraBexEvent()
        {
            EventType = LanraBexEventType.Unknown;
        }
        public LanraBexEvent(LanraBexEventType evtType)
        {
            EventType = evtType;
        }
    }
}
