/*
 * Holds one set-scale configuration row: an Instance key of up to 20 characters, and an input
 * number and scale alias of up to 5 characters each. Each setter throws ArgumentException for an
 * over-long non-null value and leaves the field unchanged. Otherwise it passes the value to
 * CheckPropertyChanged from the EditableObject base for change tracking. The limits mirror the
 * NVARCHAR sizes of the InputSetScale table created by its repository.
 */
using DBLib;
using ManagedFramework;
using System;

namespace IO_Manager.Input.SetScale.Configuration
{
    public class InputSetScaleCfg : DesignPatterns.EditableObject, IInstanceObject
    {
        /// <summary>
        /// The constants are public so the repository can apply the same checks before writing.
        /// </summary>
        public const int Instance_Max_Length = 20;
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
                // Null is accepted, so a field can be cleared. A 21-character id throws.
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
                // For example, a six-character alias throws, while a five-character one is stored.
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
