using System;

namespace SeltaTro.Data
{
    /// <summary>An error of the data layer (sessions, providers, business objects).</summary>
    public class DBException : Exception
    {
        public DBException(string Message) : base(Message) { }
    }
}
