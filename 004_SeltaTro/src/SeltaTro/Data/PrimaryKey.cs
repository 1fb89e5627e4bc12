/*
 * Marker attribute, allowed only on properties, that carries no data.
 */
using System;

namespace SeltaTro.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKey : System.Attribute
    {
        public PrimaryKey() { }
    }
}
