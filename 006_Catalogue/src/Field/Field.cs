/*
 * Holds one field row: a nullable integer Code as key, the Text label, the entered Value, a Print
 * mode string and two flags. Every setter passes the property name, the backing field and the new
 * value to CheckPropertyChanged from the EditableObject base.
 */
using System;
using System.Data;

namespace Catalogue.Field
{
    public class Field : DesignPatterns.EditableObject, DBLib.ICodeKeyObject
    {
        /// <summary>
        /// Default column widths. FieldDbManager copies them into its own instance limits, and
        /// FieldRepository reads those limits when it builds the table.
        /// </summary>
        internal static int Text_Max_Length = 30;
        internal static int Value_Max_Length = 30;
        internal static int Print_Max_Length = 20;
        private int? _Code;
        public int? Code
        {
            get { return _Code; }
            set { CheckPropertyChanged("Code", ref _Code, ref value); }
        }
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { CheckPropertyChanged("Text", ref _Text, ref value); }
        }
        private string _Value;
        public string Value
        {
            get { return _Value; }
            set { CheckPropertyChanged("Value", ref _Value, ref value); }
        }
        private string _Print;
        public string Print
        {
            get { return _Print; }
            set { CheckPropertyChanged("Print", ref _Print, ref value); }
        }
        private bool? _Delete;
        public bool? Delete
        {
            get { return _Delete; }
            set { CheckPropertyChanged("Delete", ref _Delete, ref value); }
        }
        /// <summary>
        /// Starts as false rather than null, unlike the other properties.
        /// </summary>
        private bool? _PrintTextAlways = false;
        public bool? PrintTextAlways
        {
            get { return _PrintTextAlways; }
            set { CheckPropertyChanged("PrintTextAlways", ref _PrintTextAlways, ref value); }
        }

        public String GetCode()
        {
            return DBLib.Utility.GetValue(Code);
        }
    }
}
