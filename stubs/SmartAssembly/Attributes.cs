// Stand-in for SmartAssembly.Attributes (the obfuscator's marker attributes, no package): they only
// tell the obfuscator to keep a type or member, so here they do nothing.
namespace SmartAssembly.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.All)]
    public sealed class DoNotPruneAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class DoNotPruneTypeAttribute : Attribute { }
}
