/*
 * A role entry pairs a role name with a deny flag. The list type reads and writes these entries as
 * DenyRole and AllowRole children of a Roles element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BranoMex.SDK.Rodl
{
    public class RodlRole
    {
        private String fRole;
        private Boolean fNot;

        public RodlRole()
            : base()
        {
        }

        public RodlRole(String aRole, Boolean aNot)
            : base()
        {
            fRole = aRole;
            fNot = aNot;
        }

        public String Role
        {
            get { return fRole; }
            set { fRole = value; }
        }

        public Boolean Not
        {
            get { return fNot; }
            set { fNot = value; }
        }

    }

    public class RodlRoles : List<RodlRole>
    {
        protected internal virtual void LoadFromNode(XmlNode aNode)
        {
            XmlElement entities = aNode["Roles"];
            // With no Roles element, or an empty one, the list is left as it is; callers clear it
            // first.
            if (entities == null || entities.ChildNodes.Count == 0)
                return;

            for (int i = 0; i < entities.ChildNodes.Count; i++)
            {
                XmlElement entity = entities.ChildNodes[i] as XmlElement;
                // Non-element children, such as comments or whitespace, are skipped.
                if (entity == null)
                    continue;

                // Child elements with any other name are ignored.
                if (entity.Name == "DenyRole")
                    Add(new RodlRole(entity.InnerText, true));
                else
                    if (entity.Name == "AllowRole")
                        Add(new RodlRole(entity.InnerText, false));
            }
        }

        protected internal virtual void SaveToNode(XmlNode aNode, Boolean aFlattenUsedRODLs)
        {
            // An empty list writes no Roles element, so a missing element and an empty one read
            // back the same way.
            if (Count == 0)
                return;

            XmlElement entities = aNode.OwnerDocument.CreateElement("Roles");
            aNode.AppendChild(entities);

            foreach (RodlRole role in this)
            {
                XmlElement roleNode;
                if (role.Not)
                    roleNode = aNode.OwnerDocument.CreateElement("DenyRole");
                else
                    roleNode = aNode.OwnerDocument.CreateElement("AllowRole");
                // The role name goes in as element text, and Not chooses DenyRole over AllowRole.
                roleNode.InnerText = role.Role;
                entities.AppendChild(roleNode);
            }
        }
    }
}
