using System;
using ManagedFramework.Utility;
using System.Xml;

namespace ManagedFramework.Sys
{
    /// <summary>
    /// Rappresent a generic bounded type
    /// </summary>
    /// <typeparam name="TYP">parametric type</typeparam>
    public abstract class BoundedType<TYP> : ManagedFramework.Sys.DataTypes.CommonType
    {
        /// <summary>
        /// min bound
        /// </summary>
        protected TYP min = default(TYP);
        /// <summary>
        /// max bound
        /// </summary>
        protected TYP max = default(TYP);

        /// <summary>
        /// returns if min is changed
        /// </summary>
        public abstract bool MinChanged { get; }
        /// <summary>
        /// returns if max is changed
        /// </summary>
        public abstract bool MaxChanged { get; }

        /// <summary>
        /// check default value
        /// </summary>
        protected abstract void CheckDefault();

        /// <summary>
        /// check boundaries
        /// </summary>
        protected abstract void CheckBoundary();



        /// <summary>
        /// Get the min value
        /// </summary>
        public TYP Min { get { return min; } set { min = value; } }
        /// <summary>
        /// Get the max value
        /// </summary>
        public TYP Max { get { return max; } set { max = value; } }


        /// <summary>
        /// A bounded type accepts nothing unless the derived class overrides this check.
        /// </summary>
        public override bool IsValid(string val)
        {
            return false;
        }
        /// <summary>
        /// Set type data using the xml reader
        /// </summary>
        /// <param name="reader">used reader</param>
        /// <returns>the interpreted data</returns>
        public override ManagedFramework.Sys.DataTypes.IType specifyInitData(System.Xml.XmlReader reader)
        {
            // Same element order as the decimal variant, but limited to Boundary, DefaultValue and
            // IsNull.
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            reader.Read();
            if (reader.LocalName == "Boundary")
            {
                string value = reader.GetAttribute("Min");
                if (!(value == null))
                {
                    try
                    { Min = (TYP)System.Convert.ChangeType(value, typeof(TYP), numberFormat); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) Min={1}", Name, value))); }
                }
                value = reader.GetAttribute("Max");
                if (!(value == null))
                {
                    try
                    { Max = (TYP)System.Convert.ChangeType(value, typeof(TYP), numberFormat); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) Max={1}", Name, value))); }
                }
                CheckBoundary();
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            // No defaultDone flag here, so a nullable type keeps its constructor default when the
            // configuration gives none.
            if (reader.LocalName == "DefaultValue")
            {
                defaultValue = reader.GetAttribute("Value");
                CheckDefault();
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                // Any child other than NotNull leaves the type nullable.
                Nullable = reader.LocalName != "NotNull";
            }
            return this;
        }
    }
}
