/*
 * Holds one card encoding configuration record, keyed by Instance, whose fields mirror the columns
 * of the Cards table. The three string properties enforce maximum lengths that match the NVARCHAR
 * sizes used when the table is created, and throw ArgumentException when a value is too long. The
 * nullable numeric and flag properties have no checks of their own. Every property except Instance
 * is assigned through the inherited CheckPropertyChanged, while Instance is written straight to
 * its field.
 */
using Catalogue.Localization;

using JalroLor.GlobalString;

using DBLib;

using DBLib.DataManager;

using Renvaren.SmartGrid;

using Log;



using System;


using System.Configuration;









namespace Catalogue.CardEncoding.Configuration

{
    public class CardEncodingCfg : DesignPatterns.EditableObject, IInstanceObject

    {

        /// <summary>
        /// These limits are shared with the repository: CreateTable sizes Instance and CodeType as
        /// NVARCHAR(50) and LinkType as NVARCHAR(20).
        /// </summary>
        public const int Instance_Max_Length = 50;

        public const int CodeType_Max_Length = 50;

        public const int LinkType_Max_Length = 20;



        private string _Instance;

        private string _CodeType;

        private string _LinkType;

        /// <summary>
        /// Nullable so that a database NULL can be read back; the repository writes a null value as
        /// DBNull.
        /// </summary>
        private int? _InitialCheckCode;

        private bool? _NeutralRange;

        private int? _NeutralFrom;

        private int? _NeutralLength;

        private int? _Timeout;

        private bool? _AutoWeighing;

        private bool? _CreateIfMissing;



        public string Instance

        {

            get { return _Instance; }

            set

            {

                _Instance = value;

                // Unlike the other strings, the value is stored before it is checked, so a value
                // over 50 characters is already in the field when the exception is thrown.
                if (Instance != null && Instance.Length > Instance_Max_Length)

                {

                    throw new System.ArgumentException(

                        "Max length for Instance is " + Instance_Max_Length.ToString());

                }

            }

        }



        public string CodeType

        {

            get { return _CodeType; }

            set

            {

                // An equal value, including null over null, skips both the length check and the
                // change call.
                if (_CodeType != value)

                {

                    // Null is allowed; for example, exactly 50 characters is accepted, while 51
                    // throws.
                    if (value != null && value.Length > CodeType_Max_Length)

                    {

                        throw new System.ArgumentException(

                            "Max length for CodeType is " + CodeType_Max_Length.ToString());

                    }

                    CheckPropertyChanged("CodeType", ref _CodeType, ref value);

                }

            }

        }



        public string LinkType

        {

            get { return _LinkType; }

            set

            {

                if (_LinkType != value)

                {

                    if (value != null && value.Length > LinkType_Max_Length)

                    {

                        throw new System.ArgumentException(

                            "Max length for LinkType is " + LinkType_Max_Length.ToString());

                    }

                    CheckPropertyChanged("LinkType", ref _LinkType, ref value);

                }

            }

        }



        /// <summary>
        /// No range checks here: negative or null values are stored as given, and a null becomes an
        /// empty string when FilterValue formats it.
        /// </summary>
        public int? InitialCheckCode

        {

            get { return _InitialCheckCode; }

            set { CheckPropertyChanged("InitialCheckCode", ref _InitialCheckCode, ref value); }

        }

        public bool? NeutralRange

        {

            get { return _NeutralRange; }

            set { CheckPropertyChanged("NeutralRange", ref _NeutralRange, ref value); }

        }

        public int? NeutralFrom

        {

            get { return _NeutralFrom; }

            set { CheckPropertyChanged("NeutralFrom", ref _NeutralFrom, ref value); }

        }

        public int? NeutralLength

        {

            get { return _NeutralLength; }

            set { CheckPropertyChanged("NeutralLength", ref _NeutralLength, ref value); }

        }

        public int? Timeout

        {

            get { return _Timeout; }

            set { CheckPropertyChanged("Timeout", ref _Timeout, ref value); }

        }

        public bool? AutoWeighing

        {

            get { return _AutoWeighing; }

            set { CheckPropertyChanged("AutoWeighing", ref _AutoWeighing, ref value); }

        }

        public bool? CreateIfMissing

        {

            get { return _CreateIfMissing; }

            set { CheckPropertyChanged("CreateIfMissing", ref _CreateIfMissing, ref value); }

        }

    }

}
