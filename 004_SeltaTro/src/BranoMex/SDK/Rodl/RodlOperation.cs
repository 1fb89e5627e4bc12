/*
 * Operation entity whose items are parameters, with a role list that is loaded and saved together
 * with the base XML content.
 */
using System.Xml;
using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl
{
    public class RodlOperation : RodlComplexEntity
    {
        private RodlRoles fRoles = new RodlRoles();

        public RodlOperation()
            : base("Parameter", typeof(RodlParameter))
        {
        }

        public RodlRoles Roles
        {
            get { return fRoles; }
        }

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
            // The Roles element is appended after the base content has been written.
            fRoles.SaveToNode(aNode, aFlattenUsedRODLs);
        }

        public new RodlParameter this[int aIndex]
        {
            get { return (RodlParameter)Items[aIndex]; }
            set { Items[aIndex] = value; }
        }

        public RodlParameter Result
        {
            get
            {
                // Returns the first parameter flagged as Result, or null if there is none; the
                // list is scanned on each access.
                foreach (RodlParameter item in this)
                    if (item.ParamFlag == ParamFlags.Result)
                        return item;

                return null;
            }
        }
    }
}
