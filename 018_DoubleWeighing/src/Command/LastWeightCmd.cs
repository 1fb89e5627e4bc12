/*
 * Transmission command that reports the logic manager's last weight. It answers only when all
 * three arguments are empty; any argument gets "??".
 */
using CbScale;
using ScaleManager;
using TransmissionManager.ExtensionPoint;
using DoubleWeighing.Logic;

namespace DoubleWeighing.Command
{
    class LastWeightCmd : ICommand
    {
        public string Process(string dato, string bilancia, string valore, TransmissionManager.Transmissions.ITransmission transmission)
        {
            if (string.IsNullOrEmpty(valore) && string.IsNullOrEmpty(bilancia) && string.IsNullOrEmpty(dato))
            {
                string lw = Logic.Manager.Instance.LastWeight;
                if (string.IsNullOrEmpty(lw) == true)
                {
                    //last weight Unavailable
                    lw = string.Format("0 {0,2}", ScaleDevice.GetNet(ScaleManager.ScaleManager.Current).sUdM);
                }

                // The weight is right-aligned to 12 characters and followed by " PA". For example,
                // "0 kg" (4 characters) gets 8 leading spaces.
                return string.Format("{0,12} PA", lw);
            }
            return "??";
        }
    }
}
