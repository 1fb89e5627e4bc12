using System;
using ScaleDefinition;
using TransmissionManager.ExtensionPoint;
using TransmissionManager.Transmissions;

namespace TransmissionManager
{
    /// <summary>
    /// The default string: "$", net and tare each padded to 9, the unit padded to 2, the status
    /// word, CR LF; a link sending it also answers remote commands. Scale "X" is the current scale.
    /// </summary>
    public class ExtendedString : AStringBuilder
    {
        public override bool ReceiveCommands
        {
            get { return true; }
        }

        public override string Create(ITransmission transmission)
        {
            string scaleName = transmission.Scale == "X" ? TransmissionManager.CurrentScale : transmission.Scale;
            if (!CbScale.ScaleDevice.ValidName(scaleName))
                return null;

            IScaleData scaleData = CbScale.ScaleDevice.GetScaleData(scaleName);
            string tare = "0", net = string.Empty, um = string.Empty;
            if (scaleData.TareSet != TareTypeEnum.Absent)
                SplitUM(scaleData.Tare, ref tare, ref um);
            SplitUM(scaleData.Net, ref net, ref um);

            string value = string.Format("${0} {1} {2} {3}\r\n", net.PadLeft(9), tare.PadLeft(9), um.PadLeft(2), scaleData.StatusWord);
            return transmission.DecimalSeparator.Equals("val_Comma", StringComparison.OrdinalIgnoreCase)
                ? value.Replace('.', ',')
                : value.Replace(',', '.');
        }
    }
}
