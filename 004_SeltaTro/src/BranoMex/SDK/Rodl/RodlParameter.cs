/*
 * Typed parameter with a direction flag that is stored in the XML Flag attribute.
 */
using System;
using System.Xml;
using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl
{
    public class RodlParameter : RodlTypedEntity
    {
        private ParamFlags fParamFlag;

        public ParamFlags ParamFlag
        {
            get { return fParamFlag; }
            set
            {
                // A change notification is raised only when the value actually changes.
                if (fParamFlag != value)
                {
                    fParamFlag = value;
                    OnPropertyChanged("ParamFlag");
                }
            }
        }

        protected internal override void LoadFromNode(XmlNode aNode)
        {
            base.LoadFromNode(aNode);
            // Parsing ignores case, so "result" and "Result" give the same flag.
            ParamFlag = (ParamFlags)Enum.Parse(typeof(ParamFlags), aNode.Attributes["Flag"].Value, true);
        }

        protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs)
        {
            base.SaveToNode(aNode, aFlattenUsedRODLs);
            ((XmlElement)aNode).SetAttribute("Flag", ParamFlag.ToString());
        }
    }
}
