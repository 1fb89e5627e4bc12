/*
 * Holds one reset-weight input row: an Instance key, the InputNumber that selects it, and a
 * ScaleAlias. Each setter rejects a value longer than its limit before passing it to
 * CheckPropertyChanged.
 */
using System;
using DBLib;
using DesignPatterns;

namespace IO_Manager.Input.ResetWeight.Configuration
{
	public class InputResetWeightCfg : EditableObject, IInstanceObject
	{
		/// <summary>
		/// The limits are 20, 5 and 5 characters for Instance, InputNumber and ScaleAlias. Null
		/// passes every check.
		/// </summary>
		public const int Instance_Max_Length = 20;

		public const int InputNumber_Max_Length = 5;

		public const int ScaleAlias_Max_Length = 5;

		private string _Instance;

		public string Instance
		{
            get
            {
                return this._Instance;
            }

            set
            {
				// A 21-character value throws ArgumentException and the field keeps its old value.
				if (value != null && value.Length > Instance_Max_Length)
				{
					throw new ArgumentException(string.Format("Max length for Instance is {0}", Instance_Max_Length));
				}
                this.CheckPropertyChanged("Instance", ref this._Instance, ref value);
            }
        }

		private string _InputNumber;

		public string InputNumber
		{
			get
			{
				return this._InputNumber;
			}

			set
			{
				if (value != null && value.Length > InputNumber_Max_Length)
				{
					throw new ArgumentException(string.Format("Max length for InputNumber is {0}", InputNumber_Max_Length));
				}
				this.CheckPropertyChanged("InputNumber", ref this._InputNumber, ref value);
			}
		}

		private string _ScaleAlias;

		public string ScaleAlias
		{
			get
			{
				return this._ScaleAlias;
			}

			set
			{
				// A 6-character alias throws. ResetWeightDetailsTemplate binds this property to
				// its uiLabelScale label.
				if (value != null && value.Length > ScaleAlias_Max_Length)
				{
					throw new ArgumentException(string.Format("Max length for ScaleAlias is {0}", ScaleAlias_Max_Length));
				}

				this.CheckPropertyChanged("ScaleAlias", ref this._ScaleAlias, ref value);
			}
		}
	}
}
