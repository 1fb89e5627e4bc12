using System;
using DBLib;
using DesignPatterns;

namespace Catalogue.CodeDesc.Configuration
{
    /// <summary>
    /// CodeDescCfg.
    /// </summary>
    public abstract class CodeDescCfg : EditableObject, IInstanceObject
    {
        #region Attributes

        /// <summary>
        /// Max length of Instance
        /// </summary>
        public const int Instance_Max_Length = 20;

        /// <summary>
        /// Mandatory, at most 20 characters.
        /// </summary>
        private string _Instance;

        /// <summary>
        /// Max length of CustomTextHeader
        /// </summary>
        public const int CustomTextHeader_Max_Length = 20;

        /// <summary>
        /// Starts empty rather than null; a null set later is allowed.
        /// </summary>
        private string _CustomTextHeader = string.Empty;

        private System.Nullable<System.Boolean> _Enabled;
        #endregion
        #region Properties

        /// <summary>
        /// Instance, max. 20 char(s).
        /// </summary>
        /// <remarks>
        /// Mandatory.
        /// </remarks>
        public string Instance
        {
            set
            {
                // The value is stored before the length check, so after an over-long value throws,
                // the property still holds that value.
                _Instance = value;
                if ((Instance != null) && (Instance.Length > Instance_Max_Length))
                {
                    throw (new ArgumentException("Max length for Instance is 20"));
                }
            }
            get
            {
                return _Instance;
            }
        }
        /// <summary>
        /// Enabled.
        /// </summary>
        public System.Nullable<System.Boolean> Enabled
        {
            set
            {
                // Goes through change tracking, unlike Instance, which is assigned directly.
                CheckPropertyChanged<System.Nullable<System.Boolean>>("Enabled", ref _Enabled, ref value);
            }
            get
            {
                return _Enabled;
            }
        }

        /// <summary>
        /// CustomTextHeader, max. 20 char(s).
        /// </summary>
        public string CustomTextHeader
        {
            set
            {
                if ((value != null) && (value.Length > CustomTextHeader_Max_Length))
                {
                    throw (new ArgumentException("Max length for CustomTextHeader is 20"));
                }
                CheckPropertyChanged<string>("CustomTextHeader", ref _CustomTextHeader, ref value);
            }
            get
            {
                return _CustomTextHeader;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CodeDescCfg.
        /// </summary>
        protected CodeDescCfg()
        {
        }

        #endregion

    }
}
