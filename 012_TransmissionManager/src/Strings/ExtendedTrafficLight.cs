using TransmissionManager.ExtensionPoint;

namespace TransmissionManager.Strings
{
    /// <summary>
    /// Base of the strings that carry a traffic-light bit: TrafficLightBit is set by the
    /// transmission when the bit of its scale changes (TransmissionManager.OnChangeTrafficLightBit,
    /// the TG/TR commands), TLBit is the bit the string last sent.
    /// </summary>
    public abstract class ExtendedTrafficLight : AStringBuilder
    {
        public string TrafficLightBit { get; set; }

        protected string TLBit { get; set; }
    }
}
