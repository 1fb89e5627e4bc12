/*
 * Property attribute holding export settings: a column position, a format string and a caption.
 * Values left unset keep their defaults of -1 for ColumnIndex and empty strings for DataFormat and
 * Caption.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Template.Forms;

namespace SeltaTro.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class VisibleInExport : Attribute
    {
        /// <summary>
        /// This constructor is protected, so applying the attribute requires one of the public
        /// constructors taking a column index or a format.
        /// </summary>
        protected VisibleInExport()
        {
            _ColumnIndex = -1;
        }
        public VisibleInExport(int ColumnIndex)
        {
            _ColumnIndex = ColumnIndex;
        }
        public VisibleInExport(string DataFormat)
        {
            _ColumnIndex = -1;
            _DataFormat = DataFormat;
        }
        public VisibleInExport(int ColumnIndex, string DataFormat)
        {
            _ColumnIndex = ColumnIndex;
            _DataFormat = DataFormat;
        }
        public VisibleInExport(int ColumnIndex, string DataFormat, string Caption)
        {
            _Caption = Caption;
            _ColumnIndex = ColumnIndex;
            _DataFormat = DataFormat;
        }
        private string _Caption = string.Empty;
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }
        /// <summary>
        /// Field initializers run before any constructor body, so the index stays -1 whenever a
        /// constructor does not set it.
        /// </summary>
        private int _ColumnIndex = -1;
        public int ColumnIndex
        {
            get { return _ColumnIndex; }
            set { _ColumnIndex = value; }
        }
        private string _DataFormat = string.Empty;
        public string DataFormat
        {
            get { return _DataFormat; }
            set { _DataFormat = value; }
        }
    }
}
