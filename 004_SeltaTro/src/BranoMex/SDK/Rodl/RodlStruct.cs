/*
 * Concrete struct that adds an AutoCreateProperties flag, stored as the "AutoCreateParams"
 * attribute with "1" for true. Validation rejects a struct that has neither fields nor an
 * ancestor.
 */
using System.Xml;
using System.Collections.Generic;

using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl {
  public class RodlStruct : RodlStructEntity {

    public RodlStruct()
      : base() {
      this.AutoCreateProperties = false;
    }

    private bool fAutoCreateProperties;
    public bool AutoCreateProperties {
          get { return fAutoCreateProperties; }
          set { fAutoCreateProperties = value; }
      }

    protected internal override void LoadFromNode(XmlNode aNode) {

      base.LoadFromNode(aNode);
      if (aNode.Attributes["AutoCreateParams"] != null)
        this.AutoCreateProperties = (aNode.Attributes["AutoCreateParams"].Value == "1");
    }

    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {

      base.SaveToNode(aNode, aFlattenUsedRODLs);
      // Written only when true. On load a missing attribute leaves the false set in the
      // constructor.
      if (this.AutoCreateProperties) (aNode as XmlElement).SetAttribute("AutoCreateParams", "1");
    }

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {
      base.Validate(aErrorList, aSkipWarnings);

      if (string.IsNullOrEmpty(this.AncestorName) && this.Items.Count == 0)
        aErrorList.Add(new ValidationError(ValidationErrorType.ElementsListIsEmpty, this));
    }
}
}
