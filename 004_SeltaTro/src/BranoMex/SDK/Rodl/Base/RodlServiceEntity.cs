/*
 * Base for service-like RODL entities whose items are interfaces, the first of which serves as the
 * default interface. On top of the base checks, Validate reports interfaces that have no
 * operations and no ancestor, circular ancestry, and operation names that clash with names
 * inherited through the ancestor chain.
 */
using System;
using System.Collections.Generic;
using BranoMex.SDK.Rodl;

namespace BranoMex.SDK.Rodl.Base
{
    public abstract class RodlServiceEntity : RodlComplexEntity
    {
        public RodlServiceEntity()
            : base("Interface", typeof(RodlInterface))
        {
        }

        public RodlInterface DefaultInterface
        {
            // The default interface is simply item 0.
            get { return this[0]; }
        }

        public new RodlInterface this[int aIndex]
        {
            get { return (RodlInterface)Items[aIndex]; }
            set { Items[aIndex] = value; }
        }

        public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings)
        {
            base.Validate(aErrorList, aSkipWarnings);

            // check for empty operation lists
            for (int i = 0; i < Count; i++)
            {
                RodlComplexEntity rodlInterface = Items[i] as RodlComplexEntity;
                if (rodlInterface == null)
                    continue;

                // An interface with no operations is accepted when it names an ancestor, since it
                // can take operations from there.
                if (rodlInterface.Count == 0 && String.IsNullOrEmpty(rodlInterface.AncestorName))
                    aErrorList.Add(new ValidationError(ValidationErrorType.OperationsListIsEmpty, rodlInterface));
            }

            // check a potential element name conflict with ancestor(s)
            if (String.IsNullOrEmpty(AncestorName))
                return;

            RodlServiceEntity ancestorService = AncestorEntity as RodlServiceEntity;
            if (ancestorService == null)
                return;

            // If the ancestor itself derives from this entity, the chain loops; validation stops
            // here so that the inherited name lists are never walked.
            if (ancestorService.IsDerivedFrom(this))
            {
                aErrorList.Add(new ValidationError(ValidationErrorType.RodlEntityCircularReference, this));
                return;
            }

            try
            {
                IList<String> thisElementNames = DefaultInterface.GetItemList(false);
                // This entity's own names are compared with those of the ancestor and all of its
                // ancestors; if both sides have Login, the error is attached to this entity's
                // Login operation.
                IList<String> ancestorElementNames = ancestorService.DefaultInterface.GetItemList(true);
                foreach (String name in thisElementNames)
                    if (ancestorElementNames.Contains(name))
                        aErrorList.Add(new ValidationError(ValidationErrorType.ElementNameExistsInAncestor, DefaultInterface.Items.FindEntity(name)));
            }
            catch (RodlCircularReferenceException)
            {
                // GetItemList throws this exception when a loop appears further up the ancestor
                // chain.
                aErrorList.Add(new ValidationError(ValidationErrorType.RodlEntityCircularReference, this));
            }
        }
    }
}
