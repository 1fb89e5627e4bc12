/*
 * Base class for objects that record whether any property was changed and raise PropertyChanged
 * when a setter stores a different value. Derived setters pass their backing field by ref to
 * CheckPropertyChanged, which assigns the new value, flags the object as changed and notifies
 * subscribers. IsChanged reports the flag until ResetState clears it.
 */
using System;
using System.ComponentModel;

namespace DesignPatterns
{
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        protected enum ItemState
        {
            CHANGED,
            UNCHANGED
        }
        /// <summary>
        /// Stays CHANGED after an accepted assignment, even if the value is later set back, until
        /// ResetState runs.
        /// </summary>
        protected ItemState pState = ItemState.UNCHANGED;
        private PropertyChangedEventHandler propertyChanged = null;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
        public void ResetState()
        {
            pState = ItemState.UNCHANGED;
        }
        public bool IsChanged
        {
            get
            {
                return (pState == ItemState.CHANGED);
            }
        }

        protected bool CheckPropertyChanged<T>(string propertyName, ref T oldValue, ref T newValue)
        {
            // A maxLength of -1 turns off the string length check.
            return CheckPropertyChanged<T>(propertyName, ref oldValue, ref newValue, -1);
        }

        protected bool CheckPropertyChanged<T>(string propertyName, ref T oldValue, ref T newValue, int maxLength)
        {
            // Two nulls count as equal, so no notification is raised.
            if (oldValue == null && newValue == null)
                return false;

            if ((oldValue == null && newValue != null) || (oldValue != null && !oldValue.Equals(newValue)))
            {
                // Only strings are checked, and an oversized one throws before the field or state
                // changes; for example, with maxLength 5, "abcdef" throws.
                if (maxLength != -1 && newValue is string && newValue != null && newValue.ToString().Length > maxLength)
                    throw new ArgumentException(string.Format("Max length for {0} is {1}.", propertyName, maxLength));

                // The caller's backing field is passed by ref, so this stores the value in it.
                oldValue = newValue;
                pState = ItemState.CHANGED;
                onNotifyPropertyChanged(propertyName);
                return true;
            }

            return false;
        }

        protected void onNotifyPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
