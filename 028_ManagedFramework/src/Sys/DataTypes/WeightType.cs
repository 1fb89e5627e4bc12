/*
 * Describes a weight data type held as a string of length 12, with three unit labels and optional
 * decimal bounds. specifyInitData reads the bounds from a Boundary element right after the type's
 * own element, rejects a Max below Min, and returns the same instance. MinChanged and MaxChanged
 * report whether a bound differs from the decimal extreme it starts at.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace ManagedFramework.Sys.DataTypes
{
    public class WeightType : StringType
    {
        protected string InitUDM_Def  = "";
        List<string> umList;
        
        decimal min;
        decimal max;

        /// <summary>
        /// The defaults span the whole decimal range, and MinChanged and MaxChanged compare against
        /// these fields.
        /// </summary>
        protected decimal Min_Def        = Decimal.MinValue;
        protected decimal Max_Def        = Decimal.MaxValue;
 
        /// <summary>
        /// Special constructor
        /// </summary>
        public WeightType()
        {
            this.name = "Weight";
            this.EnumCode = CB_EnumType.Weight;
            this.pNativeType = typeof(String);
            this.nullValue = null; // for the moment
            this.Length = 12;

            umList =  new List<string>(3);
            umList.Add("kg");
            umList.Add(" g");
            umList.Add(" t");
 
            min     = Min_Def;
            max     = Max_Def;
        }

        public decimal Min
        {
            set { min = value; }
            get { return min; }
        }

        public decimal Max
        {
            set { max = value; }
            get { return max; }
        }

        public List<string> UM
        {
            get
            {
                return umList;
            }
        } 

        public bool MinChanged
        {
            get { return (min != Min_Def); }
        }
        
        public bool MaxChanged
        {
            get { return (max != Max_Def); }
        }

        /****************************************************************************/
        /// <summary>
        /// retreive the initialization data
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>

        public override IType specifyInitData(XmlReader reader)
        {
            // If the reader is not already on this type's element, it moves on to the next element
            // with that name.
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);

            // Steps to the node just after the start tag. Boundary is only recognised if it is
            // that exact node, so any other node there, such as whitespace the reader keeps, means
            // no bounds are read.
            reader.Read();
            if (reader.LocalName == "Boundary")
            {
                string strValue = reader.GetAttribute("Min");
                if (strValue != null)
                {
                    try
                    {
                        // Parse errors are rethrown as MFException with the raw text. A missing
                        // attribute leaves that bound unchanged.
                        Min = decimal.Parse(strValue, numberFormat);
                    }
                    catch
                    { throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Weight) Min={0} ", strValue)); }
                }

                strValue = reader.GetAttribute("Max");
                if (strValue != null)
                {
                    try
                    {
                        Max = decimal.Parse(strValue, numberFormat);
                    }
                    catch
                    { throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Weight) Max={0} ", strValue)); }
                }

                // Equal bounds are accepted, but Min=5 with Max=3 throws.
                if (Max < Min)
                { throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Weight) Boundary MIN={0} MAX={1} ", Min, Max)); }

                reader.Read();
                // Skips nodes until it reaches any element or a node whose local name is the
                // type's name, such as its end tag.
                while ((reader.NodeType != XmlNodeType.Element) && (reader.LocalName != this.Name))
                {
                    reader.Read(); //skip
                }
            }

            return this;
        }
    }

}
