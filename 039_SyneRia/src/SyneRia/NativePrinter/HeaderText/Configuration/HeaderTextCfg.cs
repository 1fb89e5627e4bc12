/*
 * Holds one keyed record of five header text lines, up to 42 characters each, plus a nullable
 * total-ticket switch. It follows the footer configuration's pattern and also implements
 * IInstanceObject.
 */
using System;
using DBLib;
using AdvUIDataManager;
using System.Windows.Forms;
using AdvUIDataManager.Editor;
using SyneRia.Resource;
using DBLib.DataManager;
using DesignPatterns;
namespace SyneRia.NativePrinter.HeaderText.Configuration
{
    #region HeaderTextCfg
    /// <summary>
    /// Instance is the key; Text1 to Text5 and TotalTicketEnabled pass through CheckPropertyChanged
    /// with their property names.
    /// </summary>
    public class HeaderTextCfg : EditableObject, IInstanceObject
    {
        #region Definition
        /// <summary>
        /// Same limits as the footer record: 20 characters for the key and 42 for each text line.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int Text1_Max_Length = 42;
        public const int Text2_Max_Length = 42;
        public const int Text3_Max_Length = 42;
        public const int Text4_Max_Length = 42;
        public const int Text5_Max_Length = 42;

        private String _Instance;
        private String _Text1;
        private String _Text2;
        private String _Text3;
        private String _Text4;
        private String _Text5;
        /// <summary>
        /// Three states: true, false, or null when nothing has been set.
        /// </summary>
        private bool? _TotalTicketEnabled;

        public String Instance
        {
            get { return _Instance; }
            set
            {
                if (_Instance != null && Instance.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is " + Instance_Max_Length);
                }
                // Assigned directly rather than through CheckPropertyChanged, so a change to
                // Instance is not passed to it the way the other properties are.
                _Instance = value;
            }
        }

        public String Text1
        {
            get { return _Text1; }
            set
            {
                if (_Text1 != null && Text1.Length > Text1_Max_Length)
                {
                    throw new ArgumentException("Max length for Text1 is " +
                        Text1_Max_Length);
                }
                // Each text line goes through CheckPropertyChanged with its own property name.
                CheckPropertyChanged("Text1", ref _Text1, ref value);
            }
        }

        public String Text2
        {
            get { return _Text2; }
            set
            {
                if (_Text2 != null && Text2.Length > Text2_Max_Length)
                {
                    throw new ArgumentException("Max length for Text2 is " +
                        Text2_Max_Length);
                }
                CheckPropertyChanged("Text2", ref _Text2, ref value);
            }
        }

        public String Text3
        {
            get { return _Text3; }
            set
            {
                if (_Text3 != null && Text3.Length > Text3_Max_Length)
                {
                    throw new ArgumentException("Max length for Text3 is " +
                        Text3_Max_Length);
                }
                CheckPropertyChanged("Text3", ref _Text3, ref value);
            }
        }

        public String Text4
        {
            get { return _Text4; }
            set
            {
                if (_Text4 != null && Text4.Length > Text4_Max_Length)
                {
                    throw new ArgumentException("Max length for Text4 is " +
                        Text4_Max_Length);
                }
                CheckPropertyChanged("Text4", ref _Text4, ref value);
            }
        }

        public String Text5
        {
            get { return _Text5; }
            set
            {
                if (_Text5 != null && Text5.Length > Text5_Max_Length)
                {
                    throw new ArgumentException("Max length for Text5 is " +
                        Text5_Max_Length);
                }
                CheckPropertyChanged("Text5", ref _Text5, ref value);
            }
        }

        /// <summary>
        /// No length or range rule applies here; any of the three values is passed through
        /// CheckPropertyChanged.
        /// </summary>
        public bool? TotalTicketEnabled
        {
            get { return _TotalTicketEnabled; }
            set { CheckPropertyChanged("TotalTicketEnabled", ref _TotalTicketEnabled, ref value); }
        }

        #endregion
    }
    #endregion
}
