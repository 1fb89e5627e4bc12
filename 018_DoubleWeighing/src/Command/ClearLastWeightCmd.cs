/*
 * Transmission command that clears the logic manager's last weight. It replies "OK" only when the
 * data, scale and value arguments are all empty, and "??" otherwise.
 */
using TransmissionManager;
using TransmissionManager.ExtensionPoint;
using DoubleWeighing.Logic;

namespace DoubleWeighing.Command
{
    class ClearLastWeightCmd : ICommand
    {
        public string Process(string dato, string bilancia, string valore, TransmissionManager.Transmissions.ITransmission transmission)
        {
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && string.IsNullOrEmpty(dato))
            {
                Logic.Manager.Instance.ClearLastWeight();
                return "OK";
            }
            return "??";
        }
    }
}
