/*
 * Service entity with its own role list and one extra check: any named ancestor must resolve to
 * another RodlService.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl
{
    public class RodlService : RodlServiceEntity
    {
        private RodlRoles fRoles = new RodlRoles();

        protected internal override void LoadFromNode(XmlNode aNode)
        {
            base.LoadFromNode(aNode);
            // Clearing first means that reloading replaces the roles instead of adding to them.
            fRoles.Clear();
            fRoles.LoadFromNode(aNode);
        }

        protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs)
        {
            base.SaveToNode(aNode, aFlattenUsedRODLs);
            fRoles.SaveToNode(aNode, aFlattenUsedRODLs);
        }

        public RodlRoles Roles
        {
            get { return fRoles; }
        }

        public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings)
        {
            base.Validate(aErrorList, aSkipWarnings);

            // check that ancestor (if any) is also a Rodl service
            if (String.IsNullOrEmpty(AncestorName))
                return;

            RodlEntity entity = AncestorEntity;
            // An unresolved ancestor gives null and is reported here, and so is an ancestor that
            // is an event sink, since that type does not derive from RodlService.
            if (!(entity is RodlService))
                aErrorList.Add(new ValidationError(ValidationErrorType.AncestorTypeNotValid, this));
        }
    }
}
