/*
 * Bit-flag enums whose single values each take their own bit, so they combine with bitwise OR.
 */
using System;

namespace DBLib.Annotations
{
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Equals 7 (1|2|4), so Default leaves out InstantiatedNoFixedConstructorSignature (8).
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access = 1,
    Assign = 2,
    InstantiatedWithFixedConstructorSignature = 4,
    InstantiatedNoFixedConstructorSignature = 8
  }

  [Flags]
  public enum ImplicitUseTargetFlags
  {
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members
  }
}
