/*
 * Entity with a data type name, read from and written to the "DataType" attribute, with loaded
 * values passed through FixLegacyTypes. Validation requires a type. When a library is present, the
 * type must be one of its simple or custom types. Outside operations, a type equal to the owner's
 * own name is flagged.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace BranoMex.SDK.Rodl.Base {

  public abstract class RodlTypedEntity : RodlEntity {
    private string fDataType;
    public string DataType { 
      get { return fDataType; } 
      set {
        if (fDataType != value) {
          fDataType = value;
          OnPropertyChanged("DataType");
        }
      } 
    }

    protected internal override void LoadFromNode(XmlNode aNode) {
      base.LoadFromNode(aNode);
      // The attribute is read without a null check, so the loaded node is expected to carry
      // "DataType".
      fDataType = FixLegacyTypes(aNode.Attributes["DataType"].Value);
    }

    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {
      base.SaveToNode(aNode, aFlattenUsedRODLs);
      (aNode as XmlElement).SetAttribute("DataType", fDataType);
    }

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);
      if (string.IsNullOrEmpty(DataType))
        aErrorList.Add(new ValidationError(ValidationErrorType.DataTypeNotSpecified, this));
      else {
        RodlLibrary library = this.OwnerLibrary;
        if (library != null)
          if (!library.IsValidType(this.DataType))
            aErrorList.Add(new ValidationError(ValidationErrorType.DataTypeNotValid, this));
      }
      // Example: a field typed "Order" inside a struct named "order" is reported as a nested
      // struct, because the comparison ignores case.
      if (!(this.Owner is RodlOperation)) {
        RodlEntity owner = this.Owner;
        if (owner != null) if (string.Compare(this.DataType, owner.Name, StringComparison.OrdinalIgnoreCase) == 0) aErrorList.Add(new ValidationError(ValidationErrorType.RodlStructIsNested, this));
      }
    }
  }
}
