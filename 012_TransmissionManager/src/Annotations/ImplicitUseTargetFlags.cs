/*
 * Combinable flag values; WithMembers sets both the Itself and Members bits.
 */
using System;

namespace TransmissionManager.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
