/*
 * Static text providers built on the AxleWeighing record held in
 * AxleManager.Instance.CurrentVehicle. Each returns an empty string when no vehicle is current,
 * except GetDateTime, which returns null. Per-axle functions take a 1-based axle number as text,
 * validate it through AxleEnabled, then index AxlesWeight at that number minus one. Condition text
 * concatenates the localized overload, low-quality and overspeed messages, and a missing speed
 * prints as a dash.
 */
using System;
using System.Text;
using DBLib.DataManager;
using AdvUIControls;
using AxleWeighing.AxlesArchive;

namespace AxleWeighing
{
    /// <summary>
    /// Class containing all print method
    /// </summary>
    class PrintFunctions
    {
        /// <summary>
        /// TotalAxles
        /// </summary>
        public static string TotalAxles()
        {
            if (AxleManager.Instance.CurrentVehicle == null)
                return string.Empty;

            // The total is whatever the current record holds, so it is null when the parsed data
            // had no Total element.
            return AxleManager.Instance.CurrentVehicle.Total;
        }

        /// <summary>
        /// Direction
        /// </summary>
        public static string Direction()
        {
            if (AxleManager.Instance.CurrentVehicle == null)
                return string.Empty;

            // Already localized at parse time, or null when the direction key had no resource.
            return AxleManager.Instance.CurrentVehicle.Direction;
        }

        /// <summary>
        /// GetDate
        /// </summary>
        public static string GetDate()
        {
            if (AxleManager.Instance.CurrentVehicle == null)
                return string.Empty;

            // Date and Time are the strings formatted when the record was parsed, not at print
            // time.
            return AxleManager.Instance.CurrentVehicle.Date;
        }

        /// <summary>
        /// Gets the time when the axles begin to read
        /// </summary>
        public static string GetTime()
        {
            if (AxleManager.Instance.CurrentVehicle == null)
                return string.Empty;

            return AxleManager.Instance.CurrentVehicle.Time;
        }

        /// <summary>
        /// Gets the time when the axles begin to read
        /// </summary>
        public static DateTime? GetDateTime()
        {
            if (AxleManager.Instance.CurrentVehicle == null)
                return null;

            // Returns the parse-time DateTime for callers that format it themselves.
            return AxleManager.Instance.CurrentVehicle.DateTime;
        }

        /// <summary>
        /// Wether the i asle is present
        /// </summary>
        /// <param name="i">Axle number (from 1)</param>
        public static bool AxleEnabled(string i)
        {
            // An empty number or no current vehicle means the axle is absent rather than an error.
            if (string.IsNullOrEmpty(i)
                || AxleManager.Instance.CurrentVehicle == null)
                return false;

            // Converts the 1-based text to a list index: "3" becomes 2, which is valid when the
            // vehicle has at least three axles. "0" gives -1 and is rejected, while non-numeric
            // text makes Convert.ToInt32 throw.
            int axleNumber = Convert.ToInt32(i) - 1;

            return axleNumber >= 0 && axleNumber < AxleManager.Instance.CurrentVehicle.AxleNumber;
        }

        /// <summary>
        /// Gets the i Axle weight
        /// </summary>
        /// <param name="i">Axle number (from 1)</param>
        public static string GetAxleWeight(string i)
        {
            if (!AxleEnabled(i))
                return string.Empty;

            int axleNumber = Convert.ToInt32(i) - 1;

            // This bounds check repeats the one in AxleEnabled, so the indexing stays guarded on
            // its own.
            return (axleNumber >= 0 && axleNumber < AxleManager.Instance.CurrentVehicle.AxleNumber
                    ? AxleManager.Instance.CurrentVehicle.AxlesWeight[axleNumber].Weight
                    : string.Empty);
        }

        /// <summary>
        /// Gets the i Axle Speed
        /// </summary>
        /// <param name="i">Axle number (from 1)</param>
        public static string GetAxleSpeed(string i)
        {
            if (!AxleEnabled(i))
                return string.Empty;

            int axleNumber = Convert.ToInt32(i) - 1;

            // Null or empty speed text is replaced by "-" through getSpeed.
            return (axleNumber >= 0 && axleNumber < AxleManager.Instance.CurrentVehicle.AxleNumber
                    ? getSpeed(AxleManager.Instance.CurrentVehicle.AxlesWeight[axleNumber].Speed)
                    : string.Empty);
        }

        /// <summary>
        /// Gets the i Axle Condition
        /// </summary>
        /// <param name="i">Axle number (from 1)</param>
        public static string GetAxleCondition(string i)
        {
            if (!AxleEnabled(i))
                return string.Empty;

            int axleNumber = Convert.ToInt32(i) - 1;

            // Uses the state-based getCond overload. For an OVERLOAD axle that is also over speed,
            // the result is the overload text directly followed by the overspeed text, with no
            // separator.
            return (axleNumber >= 0 && axleNumber < AxleManager.Instance.CurrentVehicle.AxleNumber
                    ? getCond(
                           AxleManager.Instance.CurrentVehicle.AxlesWeight[axleNumber].Overspeed,
                           AxleManager.Instance.CurrentVehicle.AxlesWeight[axleNumber].State)
                    : string.Empty);
        }

        /// <summary>
        /// GetAxleError
        /// </summary>
        public static string GetAxleError(string i)
        {
            if (!AxleEnabled(i))
                return string.Empty;

            int axleNumber = Convert.ToInt32(i) - 1;

            // Any state other than OK marks the axle with an asterisk; an OK axle gives an empty
            // string.
            if ((axleNumber >= 0 && axleNumber < AxleManager.Instance.CurrentVehicle.AxleNumber &&
                AxleManager.Instance.CurrentVehicle.AxlesWeight[axleNumber].State != Axle.StateType.OK))
                return "*";
            return string.Empty;
        }
        
        /// <summary>
        /// getCond
        /// </summary>
        internal static string getCond(bool? overload, string cond)
        {
            // This overload takes the condition as free text. The overload message is prepended
            // when the flag is true, and the text is appended as is, with a null text adding
            // nothing.
            StringBuilder result = new StringBuilder();

            if (overload == true)
                result.Append(Resources.Resource.err_Overload);

            result.Append(cond);
            return result.ToString();
        }
        /// <summary>
        /// getCond
        /// </summary>
        internal static string getCond(bool? overspeed, Axle.StateType cond)
        {
            StringBuilder result = new StringBuilder();

            // Only OVERLOAD and LOW_QUALITY add text, so an OK axle that is not over speed yields
            // an empty string.
            switch (cond)
            {
                case Axle.StateType.OVERLOAD:
                    result.Append(Resources.Resource.err_Overload);
                    break;
                case Axle.StateType.LOW_QUALITY:
                    result.Append(Resources.Resource.err_LowQuality);
                    break;
            }

            if (overspeed == true)
                result.Append(Resources.Resource.err_Overspeed);

            return result.ToString();
        }

        /// <summary>
        /// Restituisce lo speed o "-"
        /// </summary>
        internal static string getSpeed(string speed)
        {
            // Null and empty both become "-", so a printed speed column always has a value.
            if (string.IsNullOrEmpty(speed))
                speed = "-";

            return speed;
        }
    }
}
