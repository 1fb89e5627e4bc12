/*
 * Holds the settings of one export job for weighing records: mail recipients and text, target
 * path, time, split counters, excluded columns and a deletion age. Each setter except those of Id
 * and State calls onPropertyChanged, which sets State to CHANGED, so State shows whether any
 * setting was edited since State was last set. The string setters check their value against the
 * matching length constant and throw ArgumentException when it is longer.
 */
using System;
using CSV.DBStore;

namespace CSV.DBStore.WeighingExport
{
	public class WeighingExport
    {
        /// <summary>
        /// Upper bounds used by the string setters. A null value skips the check, and a string
        /// exactly at the limit passes: 400 characters for MailTo is accepted, while 401 throws.
        /// </summary>
        public const int MailTo_Max_Length = 400;
        public const int MailCc_Max_Length = 400;
        public const int MailBcc_Max_Length = 400;
        public const int Subject_Max_Length = 100;
        public const int Text_Max_Length = 100;
        public const int Path_Max_Length = 100;
        public const int Time_Max_Length = 25;
        public const int ColumnExclusions_Max_Length = 4000;

        /// <summary>
        /// Backing fields for the properties below. The nullable ints and the DateTime start as
        /// null, the bools as false.
        /// </summary>
        private int _Id;
        private bool _Enabled;
        private int? _ExportType;
        private int? _Weighing;
        private int? _Hour;
        private bool _EnableMail;
        private string _MailTo;
        private string _MailCc;
        private string _MailBcc;
        private string _Subject;
        private string _Text;
        private string _Path;
		private string _Time;
		private bool _DeleteAfterExport;
        private DateTime? _LastExportTime;
        private int? _ExportNumbersToSplit;
        private int? _CountExportNumbersForSplit;

        private string _ColumnExclusions;
        private int? _DelWeighingOlderThan;

        /// <summary>
        /// Unlike the other setters, this one does not call onPropertyChanged, so assigning an Id
        /// leaves State as it was.
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set
            { _Id = value; }
        }

        public bool Enabled
        {
            get{return _Enabled;}
            set
            {
                _Enabled = value;
                // No comparison with the old value is made, so assigning the same value again
                // still sets State to CHANGED.
                onPropertyChanged();
            }
        }

        /// <summary>
        /// Type des Exports
        /// </summary>
        public int? ExportType
        {
            get { return _ExportType; }
            set
            {
                _ExportType = value;
                onPropertyChanged();
            }
        }

        public int? Weighing
        {
            get { return _Weighing; }
            set
            {
                _Weighing = value;
                onPropertyChanged();
            }
        }

		public int? Hour
		{
			get { return _Hour; }
			set
			{
				_Hour = value;
				onPropertyChanged();
			}
		}

        public bool EnableMail
        { 
            get { return _EnableMail; }
            set
            {
                _EnableMail = value;
                onPropertyChanged();
            }
        }

        /// <summary>
        /// MAX_LENGHT = 400
        /// </summary>
        public string MailTo
        {
            get{return _MailTo;}
            set
            {
                // The value is stored before the length check. When the check throws, the field
                // already holds the rejected string and onPropertyChanged is not reached, so State
                // keeps its previous value.
                _MailTo = value;

                // Reads back through the getter, which returns the field just assigned.
                if (_MailTo != null && MailTo.Length > MailTo_Max_Length)
                {
                    throw new System.ArgumentException("Max length for " + "MailTo" + " is " + MailTo_Max_Length);
                }

                onPropertyChanged();
            }
        }

        /// <summary>
        /// MAX_LENGHT = 400
        /// </summary>
        public string MailCc
        {
            get{return _MailCc;}
            set
            {
                _MailCc = value;

                // Same order as in MailTo: store first, then check, then mark CHANGED.
                if (_MailCc != null && MailCc.Length > MailCc_Max_Length)
                {
                    throw new System.ArgumentException("Max length for " + "MailCc" + " is " + MailCc_Max_Length);
                }

                onPropertyChanged();
            }
        }

        /// <summary>
        /// MAX_LENGHT = 400
        /// </summary>
        public string MailBcc
        {
            get{return _MailBcc;}
            set
            {
                _MailBcc = value;

                if (_MailBcc != null && MailBcc.Length > MailBcc_Max_Length)
                {
                    throw new System.ArgumentException("Max length for " + "MailBcc" + " is " + MailBcc_Max_Length);
                }

                onPropertyChanged();
            }
        }

        /// <summary>
        /// MAX_LENGHT = 100
        /// </summary>
        public string Subject
        {
            get{return _Subject;}
            set
            {
                _Subject = value;

                if (_Subject != null && Subject.Length > Subject_Max_Length)
                {
                    throw new System.ArgumentException("Max length for " + "Subject" + " is " + Subject_Max_Length);
                }

                onPropertyChanged();
            }
        }

        /// <summary>
        /// MAX_LENGHT = 100
        /// </summary>
        public string Text
        {
            get{return _Text;}
            set
            {
                _Text = value;

                if (_Text != null && Text.Length > Text_Max_Length)
                {
                    throw new System.ArgumentException("Max length for " + "Text" + " is " + Text_Max_Length);
                }

                onPropertyChanged();
            }
        }

        /// <summary>
        /// MAX_LENGHT = 100
        /// </summary>
        public string Path
        {
            get { return _Path; }
            set
            {
                _Path = value;

                // Same check as the mail fields, with a limit of 100 characters.
                if (_Path != null && this.Path.Length > Path_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "Path" + " is " + Path_Max_Length);
                }

                onPropertyChanged();
            }
        }

		/// <summary>
		/// MAX_LENGHT = 25
		/// </summary>
		public string Time
		{
			get { return _Time; }
			set
			{
				// Time is kept as plain text. Only its length is checked, and nothing here parses
				// it.
				_Time = value;

				// A 26-character string throws, while 25 characters or null are accepted.
				if (_Time != null && this.Time.Length > Time_Max_Length)
				{
					throw new System.ArgumentException("Max length for " + "Time" + " is " + Time_Max_Length);
				}

				onPropertyChanged();
			}
		}

        public bool DeleteAfterExport
        {
            get { return _DeleteAfterExport; }
            set
            {
                _DeleteAfterExport = value;
                onPropertyChanged();
            }
        }

        public DateTime? LastExportTime
        {
            get { return _LastExportTime; }
            set 
            { 
                _LastExportTime = value;
                onPropertyChanged();
            }
        }

        public int? ExportNumbersToSplit
        {
            get { return _ExportNumbersToSplit; }
            set
            {
                // Accepts any value, including null, zero or negative numbers. No range check is
                // made here.
                _ExportNumbersToSplit = value;
                onPropertyChanged();
            }
        }

        public int? CountExportNumbersForSplit
        {
            get { return _CountExportNumbersForSplit; }
            set
            {
                _CountExportNumbersForSplit = value;
                onPropertyChanged();
            }
        }

        public string ColumnExclusions
        {
            get { return _ColumnExclusions; }
            set 
            {
                _ColumnExclusions = value;

                // Checks the backing field directly, unlike the setters above that read through
                // the getter. Both give the same result.
                if (_ColumnExclusions != null && _ColumnExclusions.Length > ColumnExclusions_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "ColumnExclusions" + " is " + ColumnExclusions_Max_Length);
                }

                onPropertyChanged(); 
            }
        }

        public int? DelWeighingOlderThan
        {
            get { return _DelWeighingOlderThan; }
            // Nullable with no range check. Null, zero and negative values are all stored as
            // given.
            set { _DelWeighingOlderThan = value;
            onPropertyChanged();
            }
        }

		/// <summary>
		/// A new instance starts UNCHANGED. Filling it through the setters, such as in an object
		/// initializer, leaves it CHANGED unless State is assigned afterwards.
		/// </summary>
		private ItemState _State = ItemState.UNCHANGED;
		public ItemState State
		{
			get { return _State; }
			// Assigning State does not go through onPropertyChanged. This is the only way shown
			// here to set it back to UNCHANGED.
			set { _State = value; }
		}

		/// <summary>
		/// Only ever sets CHANGED. The property setters call it after their value is stored and,
		/// for strings, after the length check has passed.
		/// </summary>
		private void onPropertyChanged()
		{
			this.State = ItemState.CHANGED;
		}
	}
}
