/*
 * Marker attributes for the network settings, each limited by AttributeUsage to classes or
 * properties; the code here only stores values and does not read them.
 */
using System;

namespace PrintedDataString.Configuration.Network
{
    // Descriptions of the network settings' table and form, as NetworkCfg declares them.

    [AttributeUsage(AttributeTargets.Class)]
    internal class DataFormAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class PrimaryKeyAttribute : Attribute
    {
        /// <summary>
        /// Optional named argument; without it the order stays at the int default of 0.
        /// </summary>
        public int Order { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class NotNullableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class SizeAttribute : Attribute
    {
        public SizeAttribute(int size)
        {
            Size = size;
        }

        /// <summary>
        /// Can only be set through the constructor, so the size is fixed once the attribute is
        /// applied.
        /// </summary>
        public int Size { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class FormInfoAttribute : Attribute
    {
        public string Description { get; set; }
    }
}
