/*
 * Holds a copy of one weight record: Print.GetWeightData wraps each EvdelixNew result in this type
 * before handing it back as IMPPWeight. The constructor reads every interface member of the source
 * record once and stores it in private fields. After that, the object no longer reads from the
 * source. The public Legal field tells whether a source record was copied.
 */
using ScaleDefinition;

namespace CbScale.Printing
{
    /// <summary>
    /// Copies a record returned by EvdelixNew into this type.
    /// </summary>
    internal class WeightData : IMPPWeight
    {
        #region ... Membri interfacce ...
        /// <summary>
        /// Backing fields for the interface properties below; each property reads or writes exactly
        /// one of them.
        /// </summary>
        private int pID;
        private EVDELIXWeightInfo pWeight1;
        private EVDELIXWeightInfo pWeight2;
        private EVDELIXWeightInfo pWeight3;
        private EVDELIXWeightInfo pWeight4;
        private string pDevice;
        private EVDELIXWeightStatus pStatus;
        private string pTimeString;
        private int pCounter;

        /// <summary>
        /// Record valido o no.
        /// </summary>
        public bool Legal;

        /// <summary>
        /// The setters store values without checks, so code that holds a WeightData can overwrite
        /// copied values after construction.
        /// </summary>
        public int ID
        {
            get { return pID; }
            set { pID = value; }
        }

        public EVDELIXWeightInfo Weight1
        {
            get { return pWeight1; }
            set { pWeight1 = value; }
        }

        public EVDELIXWeightInfo Weight2
        {
            get { return pWeight2; }
            set { pWeight2 = value; }
        }

        public EVDELIXWeightInfo Weight3
        {
            get { return pWeight3; }
            set { pWeight3 = value; }
        }

        public EVDELIXWeightInfo Weight4
        {
            get { return pWeight4; }
            set { pWeight4 = value; }
        }

        public string Device
        {
            get { return pDevice; }
            set { pDevice = value; }
        }

        public EVDELIXWeightStatus Status
        {
            get { return pStatus; }
            set { pStatus = value; }
        }

        public string TimeString
        {
            get { return pTimeString; }
            set { pTimeString = value; }
        }

        public int Counter
        {
            get { return pCounter; }
            set { pCounter = value; }
        }
        #endregion

        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="Value">Riferimento al record robustetti.</param>
        public WeightData(IMPPWeight Value)
        {
            // If EvdelixNew returns null, every field keeps its default and Legal stays false, so
            // callers can recognise the empty record.
            if (Value != null)
            {
                // Going through the setters gives the same result as assigning the fields
                // directly, because each setter only stores the value.
                ID = Value.ID;
                Device = Value.Device;
                Status = Value.Status;
                TimeString = Value.TimeString;
                Counter = Value.Counter;
                // Legal is assigned only on this branch, so it marks that the values came from a
                // non-null source.
                Legal = true;
                Weight1 = Value.Weight1;
                Weight2 = Value.Weight2;
                Weight3 = Value.Weight3;
                Weight4 = Value.Weight4;
            }
        }
    }
}
