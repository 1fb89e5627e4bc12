/*
 * Represents one named event: its full name, an optional argument object, a destination key and
 * the handlers attached to DataModified. OnDataModified raises the event with the stored Argument,
 * which is null when the one-argument constructor is used.
 */
using System;

namespace ManagedFramework.Sys
{
    public class DataEvent
    {
        private string fullName = string.Empty;
        private ObjectEventArgs argument;

        public event EventHandler<ObjectEventArgs> DataModified;                                  //event

        private string destinationKey;

        public DataEvent(string name, ObjectEventArgs arguments)
        {
            Initialize(name, arguments);
        }

        public DataEvent(string name)
        {
            Initialize(name, null);
        }

        public void OnDataModified()
        {
            // With no subscribers the raise is skipped, so an event without handlers can be
            // signalled without error.
            if (DataModified != null)
                DataModified(this, Argument);
        }

        public ObjectEventArgs Argument
        {
            set { argument = value; }
            get { return argument; }
        }

        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public string DestinationKey
        {
            get { return destinationKey; }
            set { destinationKey = value; }
        }

        public bool HasDataModifiedEventHandler
        {
            get { return (DataModified != null); }
        }

        private void Initialize(string name, ObjectEventArgs argument)
        {
            this.argument = argument;

            int idx = name.IndexOf('.');

            idx = name.LastIndexOf('.');
            // The name is kept unchanged; EventManager stores and finds the event by this
            // FullName.
            fullName = name;
        }
    }
}
