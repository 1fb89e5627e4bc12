using System;

namespace SeltaTro.Data
{
    #region Attribute Classes
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class Persistent : Attribute
    {
        // persistent attribute generally applied to a field or class implies that it needs saved       
        string _Name;

        /// <summary>
        /// The parameterless constructor is protected, so applying the attribute needs a name,
        /// while subclasses may still omit one.
        /// </summary>
        protected Persistent() { }

        public Persistent(string name)
        {
            _Name = name;
        }

        public string Name
        {
            get { return _Name; }
        }

    }
    #endregion
}
