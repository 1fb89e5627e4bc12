using System;

namespace JalroLor.Annotations
{
    /// <summary>
    /// Values combine bitwise, so each single flag must stay a distinct power of two.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        /// <summary>
        /// Members of entity marked with attribute are considered used
        /// </summary>
        Members = 2,
        /// <summary>
        /// Inlcudes itself and all of its members
        /// </summary>
        WithMembers = Itself | Members
    } 
}
