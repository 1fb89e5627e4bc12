// Marker attributes the catalogue classes carry; declared nowhere else in the repository. Nothing reads them.
namespace Catalogue
{
    using System;

    /// <summary>Names the node (name, image) a data manager stands under in the remote data tree.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NodeClassAttribute : Attribute
    {
        public NodeClassAttribute(string name, string image) { }
    }

    /// <summary>The access a template needs in the application.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAccessAttribute : Attribute
    {
        public ApplicationAccessAttribute(AccessLvl.Available access) { }
    }
}

namespace AccessLvl
{
    public enum Available { NonAccess, Run }
}
