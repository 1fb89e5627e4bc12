// Stand-in for the RODL (library description) base collections of the BranoMex remoting SDK core,
// missing from the repo, under 004's Rodl entity classes that SoapMessage turns into WSDL.
// Compiled into SeltaTro.dll.
using System;
using System.Collections.Generic;
using System.Xml;

namespace BranoMex.SDK.Rodl.Base
{
    public enum ValidationErrorType
    {
        AncestorTypeNotValid, DataTypeNotSpecified, DataTypeNotValid, ElementNameExistsInAncestor,
        ElementNameNotUnique, ElementsListIsEmpty, IdNotSpecified, NameNotSpecified, NameNotUnique,
        NameNotValid, OperationsListIsEmpty, RodlEntityCircularReference, RodlStructIsNested, RodlUsedFileDoesNotExist
    }

    public class ValidationError
    {
        public ValidationError(ValidationErrorType aType, RodlEntity aEntity) { Type = aType; Entity = aEntity; }
        public ValidationErrorType Type { get; private set; }
        public RodlEntity Entity { get; private set; }
        public override string ToString() { return Type + ": " + (Entity == null ? "" : Entity.Name); }
    }

    /// <summary>The entities of one kind inside a library or entity, read from and written to child elements of one name.</summary>
    public class EntityCollection : List<RodlEntity>
    {
        readonly RodlEntity fOwner;
        readonly string fNodeName;
        readonly Type fEntityType;

        public EntityCollection(RodlEntity aOwner, string aNodeName, Type aEntityType)
        {
            fOwner = aOwner;
            fNodeName = aNodeName;
            fEntityType = aEntityType;
        }

        public void LoadFromNode(XmlNode aNode, RodlUse aUse)
        {
            if (aNode == null) return;
            foreach (XmlNode n in aNode.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element || n.LocalName != fNodeName) continue;
                RodlEntity e = (RodlEntity)Activator.CreateInstance(fEntityType, true);
                e.Owner = fOwner;
                e.FromUsedRodl = aUse;
                e.LoadFromNode(n);
                Add(e);
            }
        }

        public void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs)
        {
            foreach (RodlEntity e in this)
            {
                if (e.IsFromUsedRodl && !aFlattenUsedRODLs) continue;
                XmlElement el = aNode.OwnerDocument.CreateElement(fNodeName);
                aNode.AppendChild(el);
                e.SaveToNode(el, aFlattenUsedRODLs);
            }
        }

        public RodlEntity FindEntity(string aName)
        {
            return Find(e => string.Equals(e.Name, aName, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Custom name/value attributes of an entity; a missing name reads as null.</summary>
    public class AttributeCollection : System.Collections.IEnumerable
    {
        readonly Dictionary<string, string> fItems = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public int Count { get { return fItems.Count; } }

        public string this[string aName]
        {
            get { string v; return fItems.TryGetValue(aName, out v) ? v : null; }
            set { fItems[aName] = value; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, string> kv in fItems) yield return new System.Collections.DictionaryEntry(kv.Key, kv.Value);
        }

        public void LoadFromNode(XmlNode aNode)
        {
            foreach (XmlNode n in aNode.ChildNodes)
                if (n.NodeType == XmlNodeType.Element)
                    fItems[n.LocalName] = n.Attributes["Value"] != null ? n.Attributes["Value"].Value : n.InnerText;
        }

        public void SaveToNode(XmlNode aNode)
        {
            foreach (KeyValuePair<string, string> kv in fItems)
            {
                XmlElement el = aNode.OwnerDocument.CreateElement(kv.Key);
                el.SetAttribute("Value", kv.Value);
                aNode.AppendChild(el);
            }
        }
    }
}
