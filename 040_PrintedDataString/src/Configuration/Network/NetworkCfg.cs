/*
 * Holds one network channel's settings as a record keyed by Instance. Its attributes give the
 * database layer key, size and nullability rules and give a form a description for each field.
 * Instance is checked in its own setter. Each param_ property hands its assignment to the
 * inherited CheckPropertyChanged, passing its own name as a string literal that is kept equal to
 * the property name.
 */
using DBLib;
using System;

namespace PrintedDataString.Configuration.Network
{
    [Serializable]
    [DataForm]
    public class NetworkCfg : DesignPatterns.EditableObject, IInstanceObject
	{
		/// <summary>
		/// The Instance setter enforces this limit, but its exception message repeats the number 20
		/// as text, so the two must be changed together.
		/// </summary>
		public const int Instance_Max_Length = 20;
		/// <summary>
		/// These lengths appear only in Size attributes; no setter checks them, so a longer
		/// param_Protocol or param_DecimalSeparator is stored as given.
		/// </summary>
		public const int param_Protocol_Max_Length = 50;
        public const int param_DecimalSeparator_Max_Length = 10;

        /// <summary>
        /// Order = 1 makes Instance the first key column. The setter itself accepts null and checks
        /// only length: a 21-character name throws, while a 20-character one is stored.
        /// </summary>
        [PrimaryKey(Order = 1), NotNullable, Size(Instance_Max_Length)]
		public string Instance
		{
			get { return _Instance; }
			set
			{
				if(value != null && value.Length > Instance_Max_Length)
					throw new ArgumentException("Max length for Instance is 20");
				// Assigned directly, unlike every param_ property, so a change here does not pass
				// through CheckPropertyChanged.
				_Instance = value;
			}
		}
		private string _Instance;

        [FormInfo(Description = "Internal TCPIP port")]
        public Nullable<int> param_Port
        {
            get { return _param_Port; }
            set { CheckPropertyChanged("param_Port", ref _param_Port, ref value); }
        }
        private Nullable<int> _param_Port;

        /// <summary>
        /// By their descriptions, this value and param_TimeoutACKNACK are in milliseconds, while
        /// param_Interval is in seconds.
        /// </summary>
        [FormInfo(Description = "Millisecs the service sleeps after sending every ack message. A substitute for Delay")]
        public Nullable<int> param_Sleep
        {
            get { return _param_Sleep; }
            set { CheckPropertyChanged("param_Sleep", ref _param_Sleep, ref value); }
        }
        private Nullable<int> _param_Sleep;

        [FormInfo(Description = "Maximum simultaneous connections allowed")]
        public Nullable<int> param_MaxConnections
        {
            get { return _param_MaxConnections; }
            set { CheckPropertyChanged("param_MaxConnections", ref _param_MaxConnections, ref value); }
        }
        private Nullable<int> _param_MaxConnections;

        [Size(param_Protocol_Max_Length), NotNullable]
        [FormInfo(Description = "Input protocol when data is received without ack or nack")]
        public string param_Protocol
        {
            get { return _param_Protocol; }
            set { CheckPropertyChanged("param_Protocol", ref _param_Protocol, ref value); }
        }
        private string _param_Protocol;

        /// <summary>
        /// Nullable&lt;bool&gt;, like param_Enabled and param_ExcludeACKNACK, so it can hold true,
        /// false or null.
        /// </summary>
        [FormInfo(Description = "Return string was checksummed if true.")]
        public Nullable<bool> param_Checksum
        {
            get { return _param_Checksum; }
            set { CheckPropertyChanged("param_Checksum", ref _param_Checksum, ref value); }
        }
        private Nullable<bool> _param_Checksum;

        [Size(param_DecimalSeparator_Max_Length)]
        [FormInfo(Description = "Separator for the milliseconds in protocol.")]
        public string param_DecimalSeparator
        {
            get { return _param_DecimalSeparator; }
            set { CheckPropertyChanged("param_DecimalSeparator", ref _param_DecimalSeparator, ref value); }
        }
        private string _param_DecimalSeparator;

        [FormInfo(Description="Network port is active if true")]
        public Nullable<bool> param_Enabled
        {
            get { return _param_Enabled; }
            set { CheckPropertyChanged("param_Enabled", ref _param_Enabled, ref value); }
        }
        private Nullable<bool> _param_Enabled;

        [FormInfo(Description = "True if ACK or NACK are left out of protocol")]
        public Nullable<bool> param_ExcludeACKNACK
        {
            get { return _param_ExcludeACKNACK; }
            set { CheckPropertyChanged("param_ExcludeACKNACK", ref _param_ExcludeACKNACK, ref value); }
        }
        private Nullable<bool> _param_ExcludeACKNACK;

        [FormInfo(Description = "Millisec before channel did not cancel by ack or nack occurs timeout")]
        public Nullable<int> param_TimeoutACKNACK
        {
            get { return _param_TimeoutACKNACK; }
            set { CheckPropertyChanged("param_TimeoutACKNACK", ref _param_TimeoutACKNACK, ref value); }
        }
        private Nullable<int> _param_TimeoutACKNACK;

        /// <summary>
        /// Unlike the millisecond settings above, this value is described in seconds, so a value of
        /// 5 means one send every five seconds.
        /// </summary>
        [FormInfo(Description="Interval in seconds; print string is sent in this interval")]
        public Nullable<int> param_Interval
        {
            get { return _param_Interval; }
            set { CheckPropertyChanged("param_Interval", ref _param_Interval, ref value); }
        }
        private Nullable<int> _param_Interval;

        /// <summary>
        /// Leaves Instance and every param_ field null until the setters assign them.
        /// </summary>
        public NetworkCfg()
        {
        }
	}
}
