/*
 * Provides a two-item tuple with value equality: Tuple.New builds one by type inference, Equals
 * compares both items with the default comparers, and GetHashCode mixes the same items so equal
 * tuples hash alike. ToString formats the pair through string.Format.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace System {
    public static class Tuple {
        // make it easy to create tuples using type-inference
        public static Tuple<T1, T2> New<T1, T2>(T1 item1, T2 item2) {
            return new Tuple<T1, T2>(item1, item2);
        }
    }

    /// <summary>
    /// Represents a 2-tuple, or pair.
    /// </summary>
    /// <typeparam name="T1">The type of the tuple's first component. </typeparam>
    /// <typeparam name="T2">The type of the tuple's second component. </typeparam>
    public class Tuple<T1, T2> : IFormattable {
        public T1 Item1 {
            get;
            // Items are set only in the constructor, so a tuple's hash stays fixed while it is a
            // dictionary key.
            private set;
        }
        public T2 Item2 {
            get; private set;
        }

        public Tuple(T1 item1, T2 item2) {
            Item1 = item1;
            Item2 = item2;
        }

       static readonly IEqualityComparer<T1> Item1Comparer = EqualityComparer<T1>.Default;
         static readonly IEqualityComparer<T2> Item2Comparer = EqualityComparer<T2>.Default;
        public override int GetHashCode() {
            int hc = 0;
            if (!object.ReferenceEquals(Item1, null)) hc = Item1Comparer.GetHashCode(Item1);
            // Shifting the first hash before the XOR keeps swapped items from usually colliding; a
            // null item adds 0, so (null, x) hashes as hash(x).
            if (!object.ReferenceEquals(Item2, null)) hc = (hc << 3) ^ Item2Comparer.GetHashCode(Item2);
            return hc;
        }

        public override bool Equals(object obj) {
            var t = obj as Tuple<T1, T2>;
            if (object.ReferenceEquals(t, null)) return false;

            return Item1Comparer.Equals(this.Item1, t.Item1) &&
                Item2Comparer.Equals(this.Item2, t.Item2);
        }

        public override string ToString() {
            return ToString(null, CultureInfo.CurrentCulture);
        }

        public string ToString(string format, IFormatProvider formatProvider) {

            // A null format falls back to "{0},{1}", so (1, 2) prints as 1,2.
            return string.Format(formatProvider, format ?? "{0},{1}", Item1, Item2);

        }
    }
}
