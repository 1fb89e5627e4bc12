/*
 * Stores values in a dictionary under a normalized key. Every lookup, add and remove first passes
 * the caller's key through the subclass's ReplacePublicName, so keys that normalize alike share
 * one entry.
 */
using System.Collections.Generic;

namespace ManagedFramework.Sys
{
    public abstract class AManagedList<TValue>
    {
        private Dictionary<string, TValue> eventsList = new Dictionary<string, TValue>();

        protected abstract string ReplacePublicName(string key);

        public bool ContainsKey(string key)
        {
            return eventsList.ContainsKey(ReplacePublicName(key));
        }

        public void Add(string key, TValue value)
        {
            // Dictionary.Add throws if the normalized key is already present.
            eventsList.Add(ReplacePublicName(key), value);
        }

        public void Remove(string key)
        {
            eventsList.Remove(ReplacePublicName(key));
        }

        public TValue this[string key]
        {
            get { return eventsList[ReplacePublicName(key)]; }
        }

        public List<TValue> Values
        {
            // Returns a new list, so callers can iterate it while entries change.
            get { return new List<TValue>(eventsList.Values); }
        }
    }
}
