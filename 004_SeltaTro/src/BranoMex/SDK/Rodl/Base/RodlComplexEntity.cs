/*
 * Base for entities that own a list of child entities, kept in XML under a container element named
 * after the item node plus "s". Loading and saving run the ancestor-aware base first and then hand
 * the container node to the item collection. It also walks the ancestor chain by name. It uses
 * that walk to answer derivation questions and to gather field names, and stops when the chain
 * loops. Validation requires child names to be unique without regard to case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace BranoMex.SDK.Rodl.Base {

  public abstract class RodlComplexEntity : RodlEntityWithAncestor, IEnumerable {
    private readonly string fItemsNodeName;
    private EntityCollection fItems;

    protected RodlComplexEntity(string aNodeName, Type aEntityType)
      : base() {
      // For "Element" this gives "Elements", and for "EnumValue" it gives "EnumValues".
      this.fItemsNodeName = aNodeName + "s";
      this.fItems = new EntityCollection(this, aNodeName, aEntityType);
    }

    protected internal override void LoadFromNode(XmlNode aNode) {
      base.LoadFromNode(aNode);
      fItems.LoadFromNode(aNode[fItemsNodeName], null);
    }

    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {
      base.SaveToNode(aNode, aFlattenUsedRODLs);
      fItems.SaveToNode(RodlEntity.GetOrAddElement(aNode, this.fItemsNodeName), aFlattenUsedRODLs);
    }

    public EntityCollection Items {
      get { return fItems; }
    }

    public int Count {
      get { return fItems.Count; }
    }

#region IEnumerable Members

    public IEnumerator GetEnumerator() {
      return Items.GetEnumerator();
    }

#endregion // IEnumerable Members

    /// <summary>
    /// Matches by name only, ignoring case, and follows ancestors only while each one resolves to a
    /// RodlStructEntity. If C derives from B and B from A, IsDerivedFrom(A) on C is true. The list
    /// of names already seen ends the walk with false when the chain loops without reaching the
    /// target.
    /// </summary>
    public bool IsDerivedFrom(RodlComplexEntity aBaseStruct) {

      RodlStructEntity anc = AncestorEntity as RodlStructEntity;
      string aName = aBaseStruct.Name;
      IList<string> nameList = new List<string>(32);
      nameList.Add(aName.ToLower());

      while (anc != null) {
        if (string.Compare(anc.Name, aName, StringComparison.OrdinalIgnoreCase ) == 0 ) return true;
        if (nameList.Contains(anc.Name.ToLower()))
          return false;

        nameList.Add(anc.Name.ToLower());
        anc = anc.AncestorEntity as RodlStructEntity;
      }

      return false;
    }

    /// <summary>
    /// With aIncludeAncestors false the body runs once, but the direct ancestor is still resolved,
    /// so an ancestor whose name matches this entity's name throws. Example with true: B derives
    /// from A and A derives from B. The walk collects B's items, then A's, then meets B again and
    /// fails the visited check.
    /// </summary>
    public virtual IList<string> GetItemList(bool aIncludeAncestors) {
      IList<string> list = new List<string>();
      HashSet<string> visited = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { Name };
      RodlComplexEntity entity = this;
      do {
        foreach (RodlEntity obj in entity.Items)
          list.Add(obj.Name);
        entity = entity.AncestorEntity as RodlStructEntity;
        // Coming back to any name already seen, compared without regard to case, means the chain
        // loops, also where the loop is further up the chain.
        if (entity != null && !visited.Add(entity.Name)) throw new RodlCircularReferenceException(Name);
      } while (entity != null && aIncludeAncestors);
      return list;
    }

    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);

      int cnt = this.Count;
      // Each matching pair adds one error for the earlier item, so the names "Id", "Name", "ID"
      // give a single error, on the first "Id".
      for (int i = 0; i < cnt - 1; i++) {
        string cname = (Items[i] as RodlEntity).Name;
        for (int j = i + 1; j < cnt; j++)
          if (string.Compare(cname, (Items[j] as RodlEntity).Name, StringComparison.OrdinalIgnoreCase) == 0)
            aErrorList.Add(new ValidationError(ValidationErrorType.ElementNameNotUnique, Items[i] as RodlEntity));
      }

      for (int i = 0; i < cnt; i++)
        (Items[i] as RodlEntity).Validate(aErrorList, aSkipWarnings);
    }
  }
}
