/*
 * Exceptions are struct entities whose ancestor, when named, must resolve to another exception; a
 * name that finds nothing or another kind of entity is reported.
 */
using System.Collections.Generic;

using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl {
  public class RodlException : RodlStructEntity {

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);

      if (string.IsNullOrEmpty(this.AncestorName))
        return;

      RodlEntity ancestor = this.AncestorEntity;
      if (!(ancestor is RodlException))
        aErrorList.Add(new ValidationError(ValidationErrorType.AncestorTypeNotValid, this));
    }
  }
}
