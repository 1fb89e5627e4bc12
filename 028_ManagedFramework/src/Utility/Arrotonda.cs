/*
 * Rounds a double or decimal to a multiple of a step in a chosen direction: it divides by the
 * step, rounds the quotient down, up or half away from zero, then multiplies back. Ceiling for
 * decimals is built by negating around Floor.
 */
using System;

namespace ManagedFramework.Utility
{
    public class Arrotonda
    {
        public static double Round(double valore, double arrotondamento)
        {
            return Round(valore, arrotondamento, TipoArrotondamento.Matematico);
        }

        /// <summary>
        /// Example: valore 7.3 with step 0.5 gives quotient 14.6; Difetto floors it to 14 (7.0),
        /// while Eccesso and Matematico both give 15 (7.5). A value that is already an exact
        /// multiple is returned as it is, without the multiply.
        /// </summary>
        public static double Round(double valore, double arrotondamento, TipoArrotondamento direzione)
        {
            double multiplinumber = valore / arrotondamento;
            if (Math.Floor(multiplinumber) == multiplinumber)
                return valore; //gia multiplo          
            TipoArrotondamento enumVar = direzione;
            switch (enumVar)
            {
                case TipoArrotondamento.Difetto:
                    multiplinumber = Math.Floor(multiplinumber);
                    break;
                case TipoArrotondamento.Eccesso:
                    multiplinumber = Math.Ceiling(multiplinumber);
                    break;
                case TipoArrotondamento.Matematico:
                    multiplinumber = Math.Round(multiplinumber, MidpointRounding.AwayFromZero);
                    break;
                // Any other direction leaves the quotient unrounded, so the result is only valore
                // divided by the step and multiplied back.
                default:
                    break;
            }
            return (multiplinumber) * arrotondamento;
        }

        public static decimal Floor(decimal d)
        {
            return Decimal.Floor(d);
        }

        internal static decimal opNegate(decimal d)
        {
            return Decimal.Negate(d);
        }

        public static decimal Ceiling(decimal d)
        {
            // Ceiling(x) = -Floor(-x): for 2.3, -2.3 floors to -3, and negating gives 3.
            return Arrotonda.opNegate(Arrotonda.Floor(Arrotonda.opNegate(d)));
        }

        public static decimal Round(decimal valore, decimal arrotondamento, TipoArrotondamento direzione)
        {
            // Decimal division throws DivideByZeroException when the step is zero.
            decimal multiplinumber = valore / arrotondamento;
            if (Arrotonda.Floor(multiplinumber) == multiplinumber)
                return valore; //gia multiplo          
            TipoArrotondamento enumVar = direzione;
            switch (enumVar)
            {
                case TipoArrotondamento.Difetto:
                    multiplinumber = Arrotonda.Floor(multiplinumber);
                    break;
                case TipoArrotondamento.Eccesso:
                    multiplinumber = Arrotonda.Ceiling(multiplinumber);
                    break;
                case TipoArrotondamento.Matematico:
                    multiplinumber = Math.Round(multiplinumber, MidpointRounding.AwayFromZero);
                    break;
                default:
                    break;
            }
            return (multiplinumber) * arrotondamento;
        }
    }
}
