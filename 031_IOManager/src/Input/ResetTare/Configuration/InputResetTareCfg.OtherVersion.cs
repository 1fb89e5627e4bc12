/*
 * Holds one reset-tare configuration row: an Instance key of up to 20 characters, an input number
 * and a scale alias of up to 5 characters each. Each setter throws ArgumentException for an
 * over-long non-null value before anything changes. Otherwise it passes the new value to
 * CheckPropertyChanged from the EditableObject base, so edits go through the base's change
 * tracking. The limits match the NVARCHAR sizes of the InputResetTare table that the repository
 * creates.
 */
using DBLib;
using System;

namespace IO_Manager.Input.ResetTare.Configuration
{
    public class InputResetTareCfg : DesignPatterns.EditableObject, IInstanceObject
    {
        /// <summary>
        /// The limits are public constants so the repository can repeat the same checks before
        /// writing a row.
        /// </summary>
        public const int Instance_Max_Length   = 20;
        public const int InputNumber_Max_Length = 5;
        public const int ScaleAlias_Max_Length = 5;

        string _Instance;
        string _InputNumber;
        string _ScaleAlias;

        public string Instance
        {
            get
            {
                return _Instance;
            }
            set
            {
                // Null passes this check, so a field can be cleared. A 21-character id throws and
                // leaves _Instance as it was.
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new System.ArgumentException("Max length for Instance is 20");
                }
                else
                {
                    CheckPropertyChanged<string>("Instance", ref _Instance, ref value);
                }
            }
        }

        public string InputNumber
        {
            get
            {
                return _InputNumber;
            }
            set
            {
                // A value such as "123456" (6 characters) throws here, while "12345" is accepted.
                if (value != null && value.Length > InputNumber_Max_Length)
                {
                    throw new System.ArgumentException("Max length for InputNumber is 5");
                }
                else
                {
                    CheckPropertyChanged<string>("InputNumber", ref _InputNumber, ref value);
                }
            }
        }

        public string ScaleAlias
        {
            get
            {
                return _ScaleAlias;
            }
            set
            {
                if (value != null && value.Length > ScaleAlias_Max_Length)
                {
                    throw new System.ArgumentException("Max length for ScaleAlias is 5");
                }
                else
                {
                    CheckPropertyChanged<string>("ScaleAlias", ref _ScaleAlias, ref value);
                }
            }
        }
    };
}
