using System;

namespace SeltaTro.Data
{
    /// <summary>Marks whether a business-object type is offered by the data exporter.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class Exportable : Attribute
    {
        public Exportable(bool IsExportable) : this(IsExportable, string.Empty) { }

        public Exportable(bool IsExportable, string Name)
        {
            this.IsExportable = IsExportable;
            this.Name = Name;
        }

        public bool IsExportable { get; private set; }
        public string Name { get; private set; }
    }
}
