/*
 * Array entity whose element type sits on a child "ElementType" node as its "DataType" attribute.
 * Loading reads only the first such child. Saving always creates or reuses that child and sets the
 * attribute only when a type is known. Validation requires a type that the owning library accepts
 * as simple or custom.
 */
using System.Xml;
using System.Collections.Generic;

using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl {
  public class RodlArray : RodlEntity {
    private string fElementType;
    public string ElementType { 
      get { return fElementType; } set {
        if (fElementType != value) {
          fElementType = value;
          OnPropertyChanged("ElementType");
        }
      }
    }

    protected internal override void LoadFromNode(XmlNode aNode) {

      base.LoadFromNode(aNode);
      // The loop stops at the first "ElementType" child even when that child has no "DataType"
      // attribute, and the type then stays as it was.
      foreach (XmlNode node in aNode.ChildNodes) {
        if (node.LocalName == "ElementType") {
          if (node.Attributes["DataType"] != null) 
            fElementType = FixLegacyTypes(node.Attributes["DataType"].Value);
          break;
        }
      }
    }

    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {

      base.SaveToNode(aNode, aFlattenUsedRODLs);
      // The child element is written even with no type, so a saved array always has an
      // "ElementType" node.
      XmlElement elType = RodlEntity.GetOrAddElement(aNode, "ElementType");
      if (fElementType != null)
        elType.SetAttribute("DataType", this.fElementType);

    }

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);
      if (string.IsNullOrEmpty(ElementType))
        aErrorList.Add(new ValidationError(ValidationErrorType.DataTypeNotSpecified, this));
      else {
        RodlLibrary library = this.OwnerLibrary;
        if (library != null) if (!library.IsValidType(ElementType)) aErrorList.Add(new ValidationError(ValidationErrorType.DataTypeNotValid, this));
      }
    }

  }
}
