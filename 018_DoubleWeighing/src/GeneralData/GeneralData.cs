/*
 * Holds three nullable integers, Id, Progressive and ADRInputCode, on an EditableObject base.
 */
using DBLib.DataManager;
using DesignPatterns;

namespace DoubleWeighing.GeneralData
{
    class GeneralData:EditableObject
    {
        private int? _Id;
        private int? _Progressive;
        private int? _ADRInputCode;

        public int? Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // No setter assigns its backing field directly. Each one passes its property name,
                // the field and the new value by reference to CheckPropertyChanged, so the field
                // changes only through that call.
                CheckPropertyChanged("Id", ref _Id, ref value);
            }
        }
        public int? Progressive
        {
            get
            {
                return _Progressive;
            }
            set
            {
                CheckPropertyChanged("Progressive", ref _Progressive, ref value);
            }
        }
        public int? ADRInputCode
        {
            get
            {
                return _ADRInputCode;
            }
            set
            {
                CheckPropertyChanged("ADRInputCode", ref _ADRInputCode, ref value);
            }
        }
    }
}
