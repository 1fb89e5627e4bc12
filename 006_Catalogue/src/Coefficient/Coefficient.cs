/*
 * Coefficient is the editable record for one row of the Coeff table: an integer code, a numeric
 * value, an operation name and a rounding value, each nullable. Every setter passes its property
 * name, the backing field by ref and the new value to CheckPropertyChanged on EditableObject.
 */
using System.Data;
using System.Windows.Forms;
using ManagedFramework.Device.Printer;
using DBLib;
using DBLib.DataManager;
using DesignPatterns;

namespace Catalogue.Coefficient
{
    public class Coefficient : EditableObject, ICodeKeyObject
    {
        /// <summary>
        /// Code_Max_Length (9) seeds CoefficientDbManager.Code_Max_Length, and Operation_Max_Length
        /// (20) sizes the Operation column in CoefficientRepository.CreateTable.
        /// </summary>
        internal static int Code_Max_Length = 9;
        public static int Operation_Max_Length = 20;
        public static int Result_Max_Length = 20;

        #region Attributes

        #region Property
        private int? _Code;
        public int? Code
        {
            get { return _Code; }
            set { CheckPropertyChanged("Code", ref this._Code, ref value); }
        }

        private double? _Value;
        public double? Value
        {
            get { return _Value; }
            set { CheckPropertyChanged("Value", ref this._Value, ref value); }
        }

        private string _Operation;
        public string Operation
        {
            get { return _Operation; }
            set { CheckPropertyChanged("Operation", ref this._Operation, ref value); }
        }

        private double? _Round;
        public double? Round
        {
            get { return _Round; }
            set { CheckPropertyChanged("Round", ref this._Round, ref value); }
        }

        /// <summary>
        /// Formats Code with Utility.GetValue, the same helper the repository uses to build its SQL
        /// literals.
        /// </summary>
        public string GetCode()
        {
            return Utility.GetValue(Code);
        }


        #endregion Property

        #endregion Attributes
    }
}
