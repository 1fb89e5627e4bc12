using TransmissionManager.Transmissions;

namespace TransmissionManager.ExtensionPoint
{
    /// <summary>
    /// Base of the strings a transmission sends. Every non-abstract subclass in a loaded assembly
    /// is offered by name in the transmission settings (TransmissionManager.AvailableStrings);
    /// each transmission gets its own instance.
    /// </summary>
    public abstract class AStringBuilder
    {
        /// <summary>
        /// True while the string is built for a request from the link (ENQ), false for a cyclic or
        /// on-request send.
        /// </summary>
        public bool NetworkRequest { get; set; }

        /// <summary>
        /// Whether a link sending this string also answers remote commands.
        /// </summary>
        public virtual bool ReceiveCommands
        {
            get { return false; }
        }

        /// <summary>
        /// The string to send now, or null for nothing.
        /// </summary>
        public abstract string Create(ITransmission transmission);

        /// <summary>
        /// The string sent once when a cyclic transmission starts, or null for nothing.
        /// </summary>
        public virtual string CreateInit(ITransmission transmission)
        {
            return null;
        }

        /// <summary>
        /// Splits a weight text such as "  1234.5 kg" into its value ("1234.5") and its unit
        /// ("kg"); a text without a unit gives the whole text as value and an empty unit.
        /// </summary>
        public static void SplitUM(string weight, ref string value, ref string um)
        {
            string text = (weight ?? string.Empty).Trim();
            int space = text.LastIndexOf(' ');
            value = space < 0 ? text : text.Substring(0, space).Trim();
            um = space < 0 ? string.Empty : text.Substring(space + 1);
        }
    }
}
