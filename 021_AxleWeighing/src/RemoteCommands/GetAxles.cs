/*
 * Answers the remote GA command with one scale's current axle readings as a semicolon-separated
 * line. The scale is resolved from bilancia only when dato and valore are both empty, and it must
 * have axle weighing enabled. The latest data from AxleManager is parsed into an AxleWeighing
 * record; any parse failure is logged and answered with "??". The reply holds the axle count, one
 * flagged weight field per axle, the unit of the first axle and an overload marker.
 */
using System;
using System.Text;
using TransmissionManager;
using TransmissionManager.Transmissions;
using TransmissionManager.ExtensionPoint;
using Log;
using ManagedFramework.Utility;
using System.Diagnostics;
using AxleWeighing.AxlesArchive;

namespace AxleWeighing.RemoteCommands
{
    /// <summary>
    /// Translator for GA command
    /// </summary>
    class GetAxles : ICommand
    {
        #region ICommand Members

        /// <summary>
        /// Get the axle readings
        /// </summary>
        public string Process(string dato, string bilancia, string valore, ITransmission transmission)
        {
            string scaleName = null;
            // Any non-empty dato or valore leaves scaleName null, so the command answers "??".
            if (String.IsNullOrEmpty(valore) && String.IsNullOrEmpty(dato))
                scaleName = global::TransmissionManager.RemoteCommands.Instance.GetScale(bilancia);

            if (String.IsNullOrEmpty(scaleName) || !AxleManager.Instance.Enabled(scaleName))
                return "??";

            string data = AxleManager.Instance.GetData(scaleName);

            AxleWeighing current = null;
            try
            {
                // Parsing can throw, for example on an unknown Event value, so it is isolated here
                // and turned into the same "??" reply.
                current = new AxleWeighing(data);
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                return "??";
            }

            // Axles Number
            int axleNumber = current.AxleNumber;

            // Counts outside 2 to 10 are answered with only the right-aligned count, such as " 0"
            // or "11", without weights.
            if (axleNumber < 2 || axleNumber > 10)
                return System.Convert.ToString(axleNumber).PadLeft(2);

            StringBuilder reply = new StringBuilder();
            // Example: three axles whose weights MathStr.GetWeight renders as 1200, 1500 and 1300,
            // with the second in a non-OK state, give " 3;   1200;*  1500;   1300;". This is
            // followed by the unit padded to two characters, ";" and either "O" or a space.
            reply.Append(System.Convert.ToString(axleNumber).PadLeft(2));

            // Unity
            string UM = String.Empty;

            // All Axles
            for (int i = 0; i < current.AxleNumber; i++)
            {
                // Unity
                if (i == 0)
                    UM = MathStr.GetUM(current.AxlesWeight[i].Weight);

                // Weight
                reply.Append(";");
                reply.Append(axleWeight(i, current));
            }

            // Unity
            reply.Append(";");
            // UM is taken in the loop from the first axle only and stands for the whole reply.
            reply.Append(UM.PadLeft(2));

            // Overload
            reply.Append(";");
            reply.Append(overload(current));

            return reply.ToString();
        }

        /// <summary>
        /// axleEnabled
        /// </summary>
        private bool axleEnabled(int i, AxleWeighing current)
        {
            // Every index the loop passes is already in range; this check only guards against a
            // null record or a stray index.
            return current != null &&
                  i >= 0 && i < current.AxleNumber;
        }

        /// <summary>
        /// axleWeight
        /// </summary>
        private string axleWeight(int i, AxleWeighing current)
        {
            // Each field is the one-character state flag followed by the weight padded to six, so
            // fields stay aligned while weights have at most six characters.
            return axleEnabled(i, current)
                  ? axleError(i, current) + MathStr.GetWeight(current.AxlesWeight[i].Weight).PadLeft(6)
                  : String.Empty;
        }

        /// <summary>
        /// axleError
        /// </summary>
        private string axleError(int i, AxleWeighing current)
        {
            if (!axleEnabled(i, current))
                return " ";

            // Any non-OK state, low quality included, gives "*"; only the separate overload marker
            // tells overload apart.
            return (current.AxlesWeight[i].State == Axle.StateType.OK)
                  ? " "
                  : "*";
        }

        /// <summary>
        /// overload
        /// </summary>
        private string overload(AxleWeighing current)
        {
            if (current == null)
                return " ";

            // Returns "O" at the first overloaded axle; low quality alone does not set it.
            for (int i = 0; i < current.AxleNumber; i++)
                if (current.AxlesWeight[i].State == Axle.StateType.OVERLOAD)
                    return "O";

            return " ";
        }
        #endregion
    }
}
