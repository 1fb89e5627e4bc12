/*
 * Interface entity whose items are operations; GetItemList collects operation names from the
 * owning service's default interface, and optionally from each ancestor's default interface.
 */
using System;
using System.Collections.Generic;
using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl
{
    public class RodlInterface : RodlComplexEntity
    {
        public RodlInterface()
            : base("Operation", typeof(RodlOperation))
        {
        }

        public new RodlOperation this[int aIndex]
        {
            get { return (RodlOperation)Items[aIndex]; }
            set { Items[aIndex] = value; }
        }

        public override IList<string> GetItemList(bool aIncludeAncestors)
        {
            IList<string> names = new List<string>();
            RodlServiceEntity owner = Owner as RodlServiceEntity;
            // An interface with no owning service yields an empty list.
            if (owner == null)
                return names;

            string theName = owner.Name;
            // The starting service name is seeded first, so a chain leading back to it is caught.
            HashSet<string> visited = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { theName };
            RodlInterface rodlInterface = owner.DefaultInterface;
            do
            {
                foreach (RodlEntity entity in rodlInterface.Items)
                    names.Add(entity.Name);

                // The first ancestor is looked up and checked even when aIncludeAncestors is
                // false; the loop only exits afterwards. With A deriving from B and ancestors
                // included, the list holds A's names and then B's.
                owner = owner.AncestorEntity as RodlServiceEntity;
                if (owner == null)
                    break;

                // Coming back to any name already seen, compared without regard to case, means the
                // inheritance chain loops; without this check the loop would never end.
                if (!visited.Add(owner.Name))
                    throw new RodlCircularReferenceException(theName);
                rodlInterface = owner.DefaultInterface;
            } while (owner != null && aIncludeAncestors);

            return names;
        }
    }
}
