/*
 * Flag enums for how a member is used implicitly and which targets that covers; the base values
 * are powers of two, so they combine with bitwise OR.
 */
using System;

namespace DorteTor.AdvUIControls.Annotations
{
	[Flags]
	public enum ImplicitUseKindFlags
	{
		/// <summary>
		/// Default combines the first three flags, giving 1 | 2 | 4 = 7.
		/// </summary>
		Default                                    = Access | Assign | InstantiatedWithFixedConstructorSignature,
		Access                                     = 1,
		Assign                                     = 2,
        InstantiatedWithFixedConstructorSignature  = 4,
        InstantiatedNoFixedConstructorSignature    = 8
	}

	[Flags]
	public enum ImplicitUseTargetFlags
	{
		Default     = Itself,
		Itself      = 1,
		Members     = 2,
		WithMembers = Itself | Members
	}
}
