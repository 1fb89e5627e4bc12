/*
 * Describes a bounded single-precision configuration value, built the same way as the double type
 * but on Single. The constructor sets the bounds, an increment of 0.1, the decimal-display
 * settings and the default text. The *Changed properties compare against this type's baselines,
 * and CastedDefault converts the default text through numberFormat. IsValid applies the inclusive
 * bounds to entered text. CheckBoundary and CheckDefault throw MFException on inverted bounds or a
 * default that is unparsable or out of range.
 */
using System;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Utility;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class FloatType : BoundedDecType<Single>
    {
        //-----------------------------------------------------
        protected Single Min_Def = Single.MinValue;
        /// <summary>
        /// These baselines decide the *Changed results; for example, max set to 100 makes
        /// MaxChanged true.
        /// </summary>
        protected Single Max_Def = Single.MaxValue;
        protected String InitDecimalSeparator_Def = ".";
        protected int InitNumDecimal_Def = 1;
        protected Single InitRound_Def = 1.0F;
        //-----------------------------------------------------

        public FloatType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = 0f;

            min = Min_Def;
            max = Max_Def;
            increment = 0.1F;

            name = "Float";
            EnumCode = CB_EnumType.Float;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            InitNumDecimal = InitNumDecimal_Def;
            InitRound = InitRound_Def;
            InitDecimalSeparator = InitDecimalSeparator_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(Single);

            // This later assignment overrides the earlier nullable value, so a new instance is not
            // nullable.
            nullable = false;
        }

        //-------------------------------------------------------
        public override bool MinChanged  
        {
            get { return (min != Min_Def); }
        }

        public override bool MaxChanged
        {
            get { return (max != Max_Def); }
        }

        public override bool InitDecimalSeparatorChanged
        {
            get { return (initDecimalSeparator != InitDecimalSeparator_Def); }
        }

        public override bool InitNumDecimalChanged
        {
            get { return (initNumDecimal != InitNumDecimal_Def); }
        }

        public override bool InitRoundChanged
        {
            // Compares against the 1.0F baseline, so any other rounding step reports as changed.
            get { return (initRound != InitRound_Def); }
        }

        //-------------------------------------------------------
        public Single CastedDefault
        {
            get { return GetDefault(); }
            set { SetDefault(value); }
        }

        void SetDefault(Single value)
        {
            // Formats with numberFormat so the text matches what GetDefault and CheckDefault
            // parse.
            defaultValue = value.ToString(this.numberFormat);
        }

        Single GetDefault()
        {
            // Falls back to the parsed "0" when the stored text does not parse, because the catch
            // below swallows the error.
            Single ret = Single.Parse(DefaultValue_Def);
            try
            {
                // Parses with numberFormat, as CheckDefault does.
                ret = Single.Parse(defaultValue, this.numberFormat);
            }
            catch
            {
            }
            return ret;
        }
        //---------------------------------------------------------
        public override bool IsValid(string val)
        {
            // Empty input is valid only when nullable.
            if (string.IsNullOrEmpty(val))
                return nullable;
            float valFloat;
            try
            {
                // Any exception from CustomConvert makes the text invalid rather than propagating.
                valFloat = CustomConvert.ToSingleNumber(val);
            }
            catch
            {
                return false;
            }

            // Inclusive range: with max 5, "5" is accepted and "5.1" is not.
            if (valFloat < min || valFloat > max)
                return false;
            return true;
        }

        protected override void CheckBoundary()
        {
            // Throws only for Max strictly below Min.
            if (Max < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Float) Boundary MIN=" + Min + " MAX=" + Max + " ");
            }
        }

        protected override  void CheckDefault()
        {
            Single defSingle;
            try
            {
                // The default must parse with numberFormat and then fit between Min and Max. Each
                // failure throws an MFException naming the default.
                defSingle = Single.Parse(defaultValue, this.numberFormat);
            }
            catch
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Float) DefaultValue=" + defaultValue + " ");
            }
            if (defSingle < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Float) DefaultValue=" + defaultValue + " MIN=" + Min);
            }
            if (defSingle > Max)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Float) DefaultValue=" + defaultValue + " MAX=" + Max);
            }
        }
    }
}
