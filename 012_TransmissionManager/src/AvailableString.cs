using System.Reflection;

namespace TransmissionManager
{
    /// <summary>
    /// Describes one transmission string together with the plugin that builds it. ReceiveCommands
    /// is false unless it is set.
    /// </summary>
    public class AvailableString
    {
        /// <summary>
        /// Contiene il nome completo del plugin in cui è implementato il costruttore
        /// </summary>
        public Assembly PluginName;

        public string StringName = string.Empty;
        public string StringConstructor = string.Empty;
        public bool ReceiveCommands = false;
    }
}
