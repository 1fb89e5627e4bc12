/*
 * Holds the editable settings of a field: an instance name capped at 20 characters, an enabled
 * flag, and the maximum text and value lengths.
 */
using System;
using DBLib;
using DesignPatterns;
using DBLib.DataManager;

namespace Catalogue.Field.Configuration
{
    public class FieldCfg : EditableObject, IInstanceObject
    {

        public const int Instance_Max_Length = 20;
        private string _Instance = null;
        private Nullable<bool> _Enabled = null;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // A value longer than 20 characters, say 21, throws and keeps the old value, while
                // null is accepted. Unlike the other properties, this assignment bypasses
                // CheckPropertyChanged.
                if (value != null && value.Length > Instance_Max_Length)
                    throw new System.ArgumentException("Max length for Instance is 20");
                _Instance = value;
            }
        }
        public Nullable<bool> Enabled
        {
            get { return _Enabled; }
            // Routed through CheckPropertyChanged with the property name, as are both length
            // settings below.
            set { CheckPropertyChanged<Nullable<bool>>("Enabled", ref _Enabled, ref value); }
        }

        private Nullable<int> pTextMaxLength;
        public Nullable<int> TextMaxLength
        {
            get { return pTextMaxLength; }
            set { CheckPropertyChanged<Nullable<int>>("TextMaxLength", ref pTextMaxLength, ref value); }
        }

        private Nullable<int> pValueMaxLength;
        public Nullable<int> ValueMaxLength
        {
            get { return pValueMaxLength; }
            set { CheckPropertyChanged<Nullable<int>>("ValueMaxLength", ref pValueMaxLength, ref value); }
        }
    }
}
