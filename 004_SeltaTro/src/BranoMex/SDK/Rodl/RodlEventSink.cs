/*
 * Event sink that reuses the service-entity checks and also requires any named ancestor to resolve
 * to another event sink.
 */
using System;
using System.Collections.Generic;
using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl
{
    public class RodlEventSink : RodlServiceEntity
    {
        public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings)
        {
            base.Validate(aErrorList, aSkipWarnings);

            // check that ancestor (if any) is also an event sink
            if (String.IsNullOrEmpty(AncestorName))
                return;

            RodlEntity entity = AncestorEntity;
            // An ancestor name that does not resolve gives null, which also fails this test.
            if (!(entity is RodlEventSink))
                aErrorList.Add(new ValidationError(ValidationErrorType.AncestorTypeNotValid, this));

        }
    }
}
