/*
 * Describes one stored tare entry: an integer Code key, a Description and a Value string, each set
 * through CheckPropertyChanged. The length constants size the NVARCHAR columns in
 * TareRepository.CreateTable, and the setters do not enforce them. GetCode formats Code with
 * Utility.GetValue.
 */
using ManagedFramework;
using DBLib;
using DesignPatterns;

namespace TareComponent
{
    public class Tare : EditableObject, ICodeKeyObject
    {
        public const int Description_Max_Length = 30;
        public const int Value_Max_Length = 20;

        private int _Code;
        public int Code
        {
            get { return _Code; }
            set { CheckPropertyChanged<int>("Code", ref _Code, ref value); }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { CheckPropertyChanged<string>("Description", ref _Description, ref value); }
        }

        private string _Value;
        public string Value
        {
            get { return _Value; }
            set { CheckPropertyChanged<string>("Value", ref _Value, ref value); }
        }

        public string GetCode()
        {
            return Utility.GetValue(Code);
        }
    }
}
