/*
 * Describes a bounded 32-bit integer configuration value that can also act as an identity column
 * with a seed and a step. The parameterless constructor builds an ordinary field. The bool
 * constructor can mark the instance as an identity, which makes specifyInitData read an
 * IdentityInt element instead of the base bounded data. IsValid, CheckBoundary and CheckDefault
 * parse with int.Parse and apply the inclusive min/max. CastedDefault maps the default text to an
 * int.
 */
using System;
using System.Xml;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class IntType : BoundedType<int>
    {
        //-----------------------------------------------------
        int seed;
        /// <summary>
        /// seed and step start at 1 and change only through identity XML or the IdentitySeed and
        /// IdentityStep setters.
        /// </summary>
        int step;
        bool isIdentity;
        /// <summary>
        /// Baselines that MinChanged and MaxChanged compare against.
        /// </summary>
        int Min_Def = Int32.MinValue;
        int Max_Def = Int32.MaxValue;
        int Seed_Def = 1;
        int Step_Def = 1;


        //-----------------------------------------------------

        public IntType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = null;

            min = Min_Def;
            max = Max_Def;

            name = "Int";
            EnumCode = CB_EnumType.Int;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(int);
            seed = Seed_Def;
            step = Step_Def;

            // The last assignment wins, so a new ordinary field is not nullable.
            nullable = false;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not set the *_Def fields. format,
        /// defaultValue and nullValue therefore take whatever those inherited fields already hold.
        /// </summary>
        public IntType(bool isIdentity)
        {
            min = Min_Def;
            max = Max_Def;

            name = "Int";
            EnumCode = CB_EnumType.Int;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            this.isIdentity = isIdentity;
            pNativeType = typeof(int);
            seed = Seed_Def;
            step = Step_Def;

            nullable = false;
        }
        //--------------------------------------------------------

        public bool IsIdentity
        {
            get { return isIdentity; }
        }

        public int IdentitySeed
        {
            get { return seed; }
            set { seed = value; }
        }

        public int IdentityStep
        {
            get { return step; }
            set { step = value; }
        }

        public override bool MinChanged
        {
            // Example: min -100 reports true; min left at Int32.MinValue reports false.
            get { return (min != Min_Def); }
        }

        public override bool MaxChanged
        {
            get { return (max != Max_Def); }
        }

        //-------------------------------------------------------

        public int CastedDefault
        {
            get { return GetDefault(); }
            set { SetDefault(value); }
        }

        void SetDefault(int value)
        {
            // Plain ToString, matching the culture-default int.Parse in GetDefault.
            defaultValue = value.ToString();
        }

        int GetDefault()
        {
            // Parse failures are swallowed, so default text "12a" gives 0.
            int ret = int.Parse(DefaultValue_Def);
            try
            {
                ret = int.Parse(defaultValue);
            }
            catch
            {
            }
            return ret;
        }
        //--------------------------------------------------------

        public override IType specifyInitData(XmlReader reader)
        {
            // isIdentity has no setter, so the choice between the two loading paths is fixed when
            // the instance is constructed.
            if (!isIdentity)
                return base.specifyInitData(reader);
            return specifyInitDataIdentity(reader);
        }

        #region CbDataXmlType Members

        public IType specifyInitDataIdentity(XmlReader reader)
        {
            // Reads from the IdentityInt element, moving forward to it if needed, and leaves the
            // reader on that element.
            if (reader.LocalName != "IdentityInt")
                reader.ReadToFollowing("IdentityInt");

            string seedExpression = reader.GetAttribute("Seed");
            if (seedExpression != null)
                seed = int.Parse(seedExpression);
            else
                seed = 1;

            seedExpression = reader.GetAttribute("Step");
            if (seedExpression != null)
                step = int.Parse(seedExpression);
            else
                step = 1;
            // Identity values are always filled, so nullable is forced off whatever the XML says.
            Nullable = false;

            return this;
        }

        private void InitDataToXmlIdentity(XmlWriter writer)
        {
            // Writes the same element and attributes that specifyInitDataIdentity reads, for
            // example <IdentityInt Seed="1" Step="1"/>.
            writer.WriteStartElement("IdentityInt");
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
            int valInt;
            try
            {
                // Text such as "1.5" or "3000000000" makes int.Parse throw, which gives false.
                valInt = int.Parse(val);
            }
            catch
            {
                return false;
            }

            // Inclusive bounds: with max 10, "10" passes.
            if (valInt < min || valInt > max)
                return false;
            return true;
        }

        protected override void CheckBoundary()
        {
            // Equal bounds are permitted.
            if (Max < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Int) Boundary MIN=" + Min + " MAX=" + Max);
            }
        }

        /// <summary>
        /// tentatives: 1. parse, 2. fit
        /// </summary>
        protected override  void CheckDefault()
        {
            int defInt;
            try
            {
                // Example: default "0" with Min 1 parses, then fails the lower-bound check and
                // throws the MIN message.
                defInt = int.Parse(defaultValue);
            }
            catch
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Int) DefaultValue=" + defaultValue);
            }
            if (defInt < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Int) DefaultValue=" + defaultValue + " MIN=" + Min);
            }
            if (defInt > Max)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Int) DefaultValue=" + defaultValue + " MAX=" + Max);
            }
        }
    }
}
