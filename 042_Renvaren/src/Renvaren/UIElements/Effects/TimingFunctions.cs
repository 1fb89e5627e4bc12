using System;

namespace Renvaren.UIElements.Effects
{
	/// <summary>
	/// A function for smooth sinusoidal easing from 0 to 1.
	/// </summary>
	/// <remarks>
	/// Used with a <see cref="TweenRatioEffect"/> to create an effect which eases smoothly from (0,0) to (1,1).
	/// </remarks>
	public struct SinFunc : IEffectMath
	{
		public float Function(float t)
		{
			// Maps t in [0,1] to [0,1] along half a cosine: t=0 gives 0, t=0.5 gives 0.5, t=1
			// gives 1.
			return -0.5f * (float)(Math.Cos(Math.PI * t) - 1.0);
		}
	}

	/// <summary>
	/// A function for exponential easing from 0 to 1.
	/// </summary>
	/// <remarks>
	/// Used with a <see cref="TweenRatioEffect"/> to create an effect which eases exponentially from (0,0) to (1,1), starting slowly and accelerating gradually to the endpoint.
	/// </remarks>
	public struct PositiveExponentialFunc : IEffectMath
	{
		public float Function(float t)
		{
			// 2^(10(t-1)) is about 0.001 at t=0, not 0, so t=0 is pinned to 0 to make the curve
			// start exactly at the origin; t=1 gives 2^0 = 1.
			return t != 0 ? (float)Math.Pow(2, 10 * (t - 1)) : 0;
		}
	}

    /// <summary>
    /// A function for exponential easing from 0 to 1.
    /// </summary>
    /// <remarks>
    /// Used with a <see cref="TweenRatioEffect"/> to create an effect which eases exponentially from (0,0) to (1,1), starting rapidly and decelerating gradually to the endpoint.
    /// </remarks>
    public struct NegativeExponentialFunc : IEffectMath
	{
		public float Function(float t)
		{
			// 1 - 2^(-10t) is 0 at t=0 and about 0.999 at t=1; the zero check returns 0 directly
			// and the curve never quite reaches 1.
			return t != 0 ? -(float)Math.Pow(2, -10 * t) + 1 : 0;
		}
	}

	/// <summary>
	/// A function for a double exponential easing from 0 to 1.
	/// </summary>
	/// <remarks>
	/// Used with a <see cref="TweenRatioEffect"/> to create an effect which eases exponentially from (0,0) to (1,1), starting slowly, accelerating to half the distance to the endpoint, and then decelerating gradually to the endpoint.
	/// </remarks>
	public struct ExponentialFunc : IEffectMath
	{
		public float Function(float t)
		{
			// The ends are returned exactly because both exponential halves miss 0 and 1 by about
			// 0.0005.
			if( t == 0 )
				return 0;

			if(t == 1)
				return 1;

			// Scales t to [0,2] so each half runs over a unit range; t=0.5 becomes 1, which takes
			// the second branch and gives 0.5.
			t *= 2;
			if ( t < 1 )
				return 0.5f * (float)Math.Pow( 2, 10 * ( t - 1 ) );
			return 0.5f * (-(float)Math.Pow( 2, -10 * (t - 1)) + 2);
		}
	}
}
