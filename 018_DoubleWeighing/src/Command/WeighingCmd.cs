/*
 * Transmission command that starts a weighing through the logic manager. It accepts only empty
 * data, scale and value arguments, replying "OK" after starting and "??" otherwise.
 */
using DoubleWeighing.Logic;
using TransmissionManager;
using TransmissionManager.ExtensionPoint;

namespace DoubleWeighing.Command
{
    class WeighingCmd : ICommand
    {
        public string Process(string dato, string bilancia, string valore, TransmissionManager.Transmissions.ITransmission transmission)
        {
            // Also answers "??" while an EVDELIX transmission is running, so no weighing starts during
            // it.
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && (string.IsNullOrEmpty(dato)) && (!TransmissionManager.TransmissionManager.EvdelixInProgress()))
            {
                // This is the same call, with the same arguments, that card acceptance makes when
                // AutoWeighing is set.
                Logic.Manager.Instance.ExecuteWeighing(true, 10);
                return "OK";
            }
            return "??";
        }
    }
}
