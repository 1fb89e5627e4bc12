/*
 * Struct-like entities whose items are RodlField children kept under an "Elements" node.
 * Inheritance checks run only when the ancestor resolves to another struct entity. A chain that
 * leads back to this entity's own name is reported as circular. Otherwise each own field whose
 * name also appears anywhere up the chain is flagged.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.SDK.Rodl.Base {

  public abstract class RodlStructEntity : RodlComplexEntity {

    public RodlStructEntity()
      : base("Element", typeof(RodlField)) {
    }

    public string[] CalcItemsMarshalingOrder(bool aIncludeAncestors) {
      return null;
    }

    public RodlTypedEntity this[int aIndex] {
      get { return (RodlTypedEntity)Items[aIndex]; }
      set { Items[aIndex] = value; }
    }

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);
      if (string.IsNullOrEmpty(this.AncestorName))
        return;

      RodlStructEntity ancestor = AncestorEntity as RodlStructEntity;
      if (ancestor == null) return;

      if (IsDerivedFrom(this)) {
        aErrorList.Add(new ValidationError(ValidationErrorType.RodlEntityCircularReference, this));
      }
      else {

        try {

          // Contains on these lists compares exactly, so an own field "Id" over an ancestor's "ID"
          // is not flagged here.
          IList<string> nameList1 = GetItemList(false);
          IList<string> nameList2 = ancestor.GetItemList(true);

          foreach (string s in nameList1)
            if (nameList2.Contains(s)) aErrorList.Add(new ValidationError(ValidationErrorType.ElementNameExistsInAncestor, Items.FindEntity(s)));
        }

        catch (RodlCircularReferenceException) {
          aErrorList.Add(new ValidationError(ValidationErrorType.RodlEntityCircularReference, this));
        }
      }
    }
  }
}
