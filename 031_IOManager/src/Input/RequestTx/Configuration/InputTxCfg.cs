/*
 * Holds one row of the InputTxOperation table: the Instance key and the InputNumber that
 * InputTxManager matches against incoming input IDs.
 */
using System;
using DBLib;
using DesignPatterns;

namespace IO_Manager.Input.RequestTx.Configuration
{
	public class InputTxCfg : EditableObject, IInstanceObject
	{
        /// <summary>
        /// Matches the NVARCHAR(20) Instance column created by InputTxCfgRepository.
        /// </summary>
        public const int Instance_Max_Length = 20;

        public const int InputNumber_Max_Length = 5;

		private string _Instance;

		public string Instance
		{
            get
            {
                return this._Instance;
            }

            set
            {
				// Null passes the check. A 21-character string throws before the field changes.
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
				// Null or up to 5 characters is accepted. A 6-character value such as "123456"
				// throws, matching the NVARCHAR(5) column.
				if (value != null && value.Length > InputNumber_Max_Length)
				{
					throw new ArgumentException(string.Format("Max length for InputNumber is {0}", InputNumber_Max_Length));
				}
				this.CheckPropertyChanged("InputNumber", ref this._InputNumber, ref value);
			}
		}
	}
}
