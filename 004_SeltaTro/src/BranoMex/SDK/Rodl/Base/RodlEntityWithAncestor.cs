/*
 * Gives an entity an ancestor held only as a name. The name is looked up in the owning library
 * each time it is read and is stored as the "Ancestor" attribute.
 */
using System.Xml;

namespace BranoMex.SDK.Rodl.Base {
  public abstract class RodlEntityWithAncestor : RodlEntity {
    private string fAncestorName;
    public string AncestorName { 
      get { return fAncestorName; } 
      set {
        if (fAncestorName != value) {
          fAncestorName = value;
          OnPropertyChanged("AncestorName");
        }
      } 
    }
    /// <summary>
    /// Returns null when no name is set, when there is no owner library, or when the library has no
    /// entity of that name. Setting it stores only the entity's name.
    /// </summary>
    public RodlEntity AncestorEntity { 
      get {
        if (string.IsNullOrEmpty(AncestorName))
          return null;
        else {
          RodlLibrary library = OwnerLibrary;
          return library == null ? null : library.FindEntity(AncestorName);
        }
      } 
      set {
        if (value != null) {
          AncestorName = value.Name;
        } 
        else {
          AncestorName = null;
        }
      } 
    }

    protected internal override void LoadFromNode(XmlNode aNode) {
      // Loading sets the field directly, so no AncestorName change notification is raised.
      base.LoadFromNode(aNode);
      if (aNode.Attributes["Ancestor"] != null)
        fAncestorName = aNode.Attributes["Ancestor"].Value;
    }


    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {
      base.SaveToNode(aNode, aFlattenUsedRODLs);
      (aNode as XmlElement).SetAttribute("Ancestor", fAncestorName);
    }

  }
}
