/*
 * Holds the settings for one exported column: the reflected property to read, its caption, its
 * column position, a format string or a format id, and a value member name. Every member is a
 * plain get/set property with no checks, and FormatId starts at -1 rather than 0.
 */
using System.Reflection;

namespace SeltaTro.Data
{
    public class ExportColumn
    {
        private PropertyInfo _PropertyInfo;
        public PropertyInfo pi
        {
            get { return _PropertyInfo; }
            set { _PropertyInfo = value; }
        }


        private string _Caption;
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        private int _ColumnIndex;
        public int ColumnIndex
        {
            get { return _ColumnIndex; }
            set { _ColumnIndex = value; }
        }

        private string _DataFormat;
        public string DataFormat
        {
            get { return _DataFormat; }
            set { _DataFormat = value; }
        }

        private int _FormatId = -1;
        public int FormatId
        {
            get { return _FormatId; }
            set { _FormatId = value; }
        }


        private string _ValueMember;
        public string ValueMember
        {
            get { return _ValueMember; }
            set { _ValueMember = value; }
        }
    }
}
