/*
 * Enums hold RodlEnumValue items under an "EnumValues" node. Validation adds an error when an enum
 * has no values, after the base checks for duplicate names.
 */
using System.Collections.Generic;

using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl {
  public class RodlEnumValue : RodlEntity {
  }

  public class RodlEnum : RodlComplexEntity {

    public RodlEnum()
      : base("EnumValue", typeof(RodlEnumValue)) {
    }

    public RodlEnumValue this[int aIndex] {
      get { return (RodlEnumValue)Items[aIndex]; }
      set { Items[aIndex] = value; }
    }

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {
      base.Validate(aErrorList, aSkipWarnings);

      if (Items.Count == 0)
        aErrorList.Add(new ValidationError(ValidationErrorType.ElementsListIsEmpty, this));
    }
  }
}
