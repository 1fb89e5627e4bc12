/*
 * Holds one set-tare configuration row that links an input number to a scale alias under an
 * Instance key. Each setter throws ArgumentException for a string over its limit before calling
 * CheckPropertyChanged, so an overlong value leaves the field unchanged. A null value passes the
 * check.
 */
using System;

using DBLib;
using DesignPatterns;

using ManagedFramework.Device.IO;

namespace IO_Manager.Input.SetTare.Configuration
{
	public class InputSetTareCfg : EditableObject, IInstanceObject
    {
        #region Definitions
		/// <summary>
		/// These limits equal the NVARCHAR sizes of the InputSetTare columns that the repository
		/// creates: 20, 5 and 5.
		/// </summary>
		public const int Instance_Max_Length = 20;
		public const int InputNumber_Max_Length = 5;
		public const int ScaleAlias_Max_Length = 5;
        #endregion

        #region Variables
		private string _Instance;
        private string _InputNumber;
        private string _ScaleAlias;
        #endregion

        #region Properties
		public string Instance
		{
			get { return _Instance; }
			set
			{
				if (value != null && value.Length > Instance_Max_Length)
				{
					throw new ArgumentException("Max length for Instance is 20");
				}
				CheckPropertyChanged("Instance", ref _Instance, ref value);
			}
		}
		
        public string InputNumber
		{
			get { return _InputNumber; }
			set
			{
				// For example, "12345" is accepted and "123456" throws.
				if (value != null && value.Length > InputNumber_Max_Length)
				{
					throw new ArgumentException("Max length for InputNumber is 5");
				}
				CheckPropertyChanged("InputNumber", ref _InputNumber, ref value);
			}
		}
		
		public string ScaleAlias
		{
			get { return _ScaleAlias; }
			set
			{
                if (value != null && value.Length > ScaleAlias_Max_Length)
				{
					throw new ArgumentException("Max length for ScaleAlias is 5");
				}
				CheckPropertyChanged("ScaleAlias", ref _ScaleAlias, ref value);
			}
		}
        #endregion
    }
}
