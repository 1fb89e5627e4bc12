/*
 * Describes a bounded 64-bit integer configuration value that can also act as an identity column
 * with a seed and a step. The parameterless constructor builds an ordinary field. The bool
 * constructor can mark the instance as an identity, which sends specifyInitData to read an
 * IdentityLong element instead of the base data. Int64.Parse drives CastedDefault, IsValid and
 * CheckDefault, each applying the inclusive min and max. CheckBoundary rejects inverted bounds.
 */
using System;
using System.Xml;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class LongType : BoundedType<Int64>
    {
        //-----------------------------------------------------
        Int64 seed;
        /// <summary>
        /// seed and step start at 1 and change through identity XML or the IdentitySeed and
        /// IdentityStep setters.
        /// </summary>
        Int64 step;
        bool isIdentity;
        Int64 Min_Def = Int64.MinValue;
        /// <summary>
        /// Baselines for MinChanged and MaxChanged.
        /// </summary>
        Int64 Max_Def = Int64.MaxValue;
        /// <summary>
        /// Declared as int and widened to Int64 when assigned to seed and step.
        /// </summary>
        int Seed_Def = 1;
        int Step_Def = 1;

        //-----------------------------------------------------

        public LongType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = null;

            min = Min_Def;
            max = Max_Def;

            name = "Long";
            EnumCode = CB_EnumType.Long;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(Int64);
            seed = Seed_Def;
            step = Step_Def;

            // This final assignment overrides the earlier one, so a new instance is not nullable.
            nullable = false;
        }

        public LongType(bool isIdentity)
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            // The identity constructor sets NullValue_Def to 0L, while the parameterless one uses
            // null, so the two kinds of instance end up with different nullValue.
            NullValue_Def = 0L;

            min = Min_Def;
            max = Max_Def;

            name = "Long";
            EnumCode = CB_EnumType.Long;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            this.isIdentity = isIdentity;
            pNativeType = typeof(Int64);
            seed = Seed_Def;
            step = Step_Def;

            nullable = false;
        }
        //--------------------------------------------------------

        public bool IsIdentity
        {
            get { return isIdentity; }
        }

        public Int64 IdentitySeed
        {
            get { return seed; }
            set { seed = value; }
        }

        public Int64 IdentityStep
        {
            get { return step; }
            set { step = value; }
        }

        public override bool MinChanged
        {
            // Example: min 0 gives true; min left at Int64.MinValue gives false.
            get { return (min != Min_Def); }
        }

        public override bool MaxChanged
        {
            get { return (max != Max_Def); }
        }

        //-------------------------------------------------------
        public Int64 CastedDefault
        {
            get { return GetDefault(); }
            set { SetDefault(value); }
        }

        void SetDefault(Int64 value)
        {
            defaultValue = value.ToString();
        }

        Int64 GetDefault()
        {
            // Falls back to the parsed "0" because failures in the try are swallowed.
            Int64 ret = Int64.Parse(DefaultValue_Def);
            try
            {
                ret = Int64.Parse(defaultValue);
            }
            catch
            {
            }
            return ret;
        }

        //-------------------------------------------------------
        #region CbDataXmlType Members

        public override IType specifyInitData(XmlReader reader)
        {
            // isIdentity is fixed by the constructor, so the loading path cannot change
            // afterwards.
            if (!isIdentity)
                return base.specifyInitData(reader);
            return specifyInitDataIdentity(reader);
        }

        protected IType specifyInitDataIdentity(XmlReader reader)
        {
            // Moves forward to IdentityLong unless the reader is already there, and does not
            // advance past it.
            if (reader.LocalName != "IdentityLong")
                reader.ReadToFollowing("IdentityLong");

            string seedExpression = reader.GetAttribute("Seed");
            // Bad Seed text throws from Int64.Parse to the caller; a missing attribute gives 1.
            if (seedExpression != null)
                seed = Int64.Parse(seedExpression);
            else
                seed = 1;

            seedExpression = reader.GetAttribute("Step");
            if (seedExpression != null)
                step = Int64.Parse(seedExpression);
            else
                step = 1;
            // Identity values are always present, so nullable is forced off.
            Nullable = false;

            return this;
        }

        private void InitDataToXmlIdentity(XmlWriter writer)
        {
            // Mirrors specifyInitDataIdentity, writing for example <IdentityLong Seed="1"
            // Step="1"/>.
            writer.WriteStartElement("IdentityLong");
            writer.WriteAttributeString("Seed", seed.ToString());
            writer.WriteAttributeString("Step", step.ToString());
            writer.WriteEndElement();
        }

        #endregion

        public override bool IsValid(string val)
        {
            // Null or empty text is valid only when nullable.
            if (string.IsNullOrEmpty(val))
                return nullable;
            Int64 valInt;
            try
            {
                // Non-integer or overflowing text, such as "1e3" or a 20-digit number, throws and
                // yields false.
                valInt = Int64.Parse(val);
            }
            catch
            {
                return false;
            }

            // Inclusive bounds: with min 1, "1" passes and "0" fails.
            if (valInt < min || valInt > max)
                return false;
            return true;
        }

        protected override void CheckBoundary()
        {
            // Only Max strictly below Min throws.
            if (Max < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Long) Boundary MIN=" + Min + " MAX=" + Max);
            }
        }
        protected override void CheckDefault()
        {
            Int64 defInt;
            try
            {
                // The default must parse as Int64 and then fit between Min and Max. Each failing
                // step throws its own MFException.
                defInt = Int64.Parse(defaultValue);
            }
            catch
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Long) DefaultValue=" + defaultValue);
            }
            if (defInt < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Long) DefaultValue=" + defaultValue + " MIN=" + Min);
            }
            if (defInt > Max)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Long) DefaultValue=" + defaultValue + " MAX=" + Max);
            }
        }
    }
}
