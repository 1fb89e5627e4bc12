using TransmissionManager.Transmissions;

namespace TransmissionManager.ExtensionPoint
{
    /// <summary>
    /// Interface to use to develop a client's specific functionality
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Method to override to implement custom functionality. ovveride must return the string
        /// containg the frame you want to send from the serial port; if no frame must be sent, return null
        /// </summary>
        /// <param name="dato">the remote command request</param>
        /// <param name="bilancia">actual weight value</param>
        /// <param name="valore">configured trasmission</param>
        /// <returns> a string containing the frame you want to send;
        /// return null if no frame must be sent.</returns>
        // ReSharper disable once InconsistentNaming
        string Process(string dato, string bilancia, string valore, ITransmission transmission);
    }
}
