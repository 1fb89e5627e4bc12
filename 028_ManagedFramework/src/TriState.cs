/*
 * Three-valued logic stored as -1 for false, 0 for unknown and +1 for true. Operators true and
 * false let it drive if statements and the short-circuit && and ||, which combine through the &
 * and | defined here. An unknown value counts as neither true nor false, so an if on it takes the
 * else branch.
 */
namespace ManagedFramework
{
    public struct TriState
    {
        private readonly int pState;

        public TriState(bool value)
        {
            switch (value)
            {
                case (false) :
                    {
                        pState = -1;
                        break;
                    }
                case (true) :
                    {
                        pState = +1;
                        break;
                    }
                default:
                    {
                        pState = 0;
                        break;}

            }
        }

        public TriState(int value)
        {
            // Any value outside -1..1, such as 5, becomes unknown rather than being clamped to
            // true.
            if (value < -1 || value > 1)
                pState = 0;
            else
                pState = value;
        }

        public override bool Equals(object obj)
        {
            var c1 = (TriState)obj; 
            return pState == c1.pState;
        }

        public override int GetHashCode()
        {
            return pState;
        } 

        public static TriState Parse(bool value)
        {
            return new TriState(value);
        }

        public static bool operator true(TriState x)
        {
            return x.pState > 0;
        }

        public static bool operator false(TriState x)
        {
            return x.pState < 0;
        }

        public static TriState operator !(TriState x)
        {
            // Negation swaps true and false and leaves unknown at 0.
            return new TriState(-x.pState);
        }

        public static TriState operator &(TriState x, TriState y)
        {
            // False wins over unknown: unknown & false is false, while unknown & true stays
            // unknown.
            if (x.pState > 0 && y.pState > 0)
                return new TriState(+1);

            if (x.pState < 0 || y.pState < 0)
                return new TriState(-1);

            return new TriState(0);
        }

        public static TriState operator |(TriState x, TriState y)
        {
            // True wins over unknown: unknown | true is true, while unknown | false stays unknown.
            if (x.pState > 0 || y.pState > 0)
                return new TriState(+1);

            if (x.pState < 0 && y.pState < 0)
                return new TriState(-1);

            return new TriState(0);
        }

        public static bool operator ==(TriState x, TriState y)
        {
            return x.pState == y.pState;
        }

        public static bool operator !=(TriState x, TriState y)
        {
            return x.pState != y.pState;
        }
    }
}
