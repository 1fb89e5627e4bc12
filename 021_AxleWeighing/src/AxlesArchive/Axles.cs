/*
 * Archive record for one vehicle's axles: ten fixed slots, each with a value, a nullable overload
 * flag, a speed string and a condition string, plus a direction and a nullable Id. The setters are
 * internal, so only code in the same assembly can fill a record.
 */
namespace AxleWeighing.AxlesArchive
{
    public class Axles : DesignPatterns.EditableObject
    {
        /// <summary>
        /// Maximum lengths for the string fields: 12 characters for the AxleN values, 15 for
        /// SpeedAxleN and 5 for CondAxleN; nothing in this class checks them.
        /// </summary>
        public const int Axle_Max_Length = 12;
        public const int SpeedAxle_Max_Length = 15;
        public const int CondAxle_Max_Length = 5;

        #region Properties
        /// <summary>
        /// Nullable, so a record can exist before it has been given an Id.
        /// </summary>
        public int? Id { get; internal set; }

        public string Axle1 { get; internal set; }
        public string Axle2 { get; internal set; }
        public string Axle3 { get; internal set; }
        public string Axle4 { get; internal set; }
        public string Axle5 { get; internal set; }
        public string Axle6 { get; internal set; }
        public string Axle7 { get; internal set; }
        public string Axle8 { get; internal set; }
        public string Axle9 { get; internal set; }
        public string Axle10 { get; internal set; }

        /// <summary>
        /// Each nullable flag has three states: true, false, or null when no value was set for that
        /// axle.
        /// </summary>
        public bool? OverloadAxle1 { get; internal set; }
        public bool? OverloadAxle2 { get; internal set; }
        public bool? OverloadAxle3 { get; internal set; }
        public bool? OverloadAxle4 { get; internal set; }
        public bool? OverloadAxle5 { get; internal set; }
        public bool? OverloadAxle6 { get; internal set; }
        public bool? OverloadAxle7 { get; internal set; }
        public bool? OverloadAxle8 { get; internal set; }
        public bool? OverloadAxle9 { get; internal set; }
        public bool? OverloadAxle10 { get; internal set; }


        public string SpeedAxle1 { get; internal set; }
        public string SpeedAxle2 { get; internal set; }
        public string SpeedAxle3 { get; internal set; }
        public string SpeedAxle4 { get; internal set; }
        public string SpeedAxle5 { get; internal set; }
        public string SpeedAxle6 { get; internal set; }
        public string SpeedAxle7 { get; internal set; }
        public string SpeedAxle8 { get; internal set; }
        public string SpeedAxle9 { get; internal set; }
        public string SpeedAxle10 { get; internal set; }

        public string CondAxle1 { get; internal set; }
        public string CondAxle2 { get; internal set; }
        public string CondAxle3 { get; internal set; }
        public string CondAxle4 { get; internal set; }
        public string CondAxle5 { get; internal set; }
        public string CondAxle6 { get; internal set; }
        public string CondAxle7 { get; internal set; }
        public string CondAxle8 { get; internal set; }
        public string CondAxle9 { get; internal set; }
        public string CondAxle10 { get; internal set; }
        /// <summary>
        /// Direction is a plain string and has no length constant beside the three above.
        /// </summary>
        public string Direction { get; internal set; }
        #endregion

    }
}
