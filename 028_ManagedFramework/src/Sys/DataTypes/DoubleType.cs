/*
 * Describes a bounded double-precision configuration value. The constructor sets the bounds, the
 * decimal-display settings and the default text. The *Changed properties report which of these
 * differ from this type's own baselines. CastedDefault converts the stored default text to and
 * from a Double through numberFormat. IsValid checks entered text against the inclusive min and
 * max. CheckBoundary and CheckDefault throw MFException when the bounds are inverted or when the
 * default does not parse or lies outside them.
 */
using System;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Utility;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class DoubleType : BoundedDecType<Double>
    {
        //-----------------------------------------------------
        protected Double Min_Def = Double.MinValue;
        /// <summary>
        /// The *_Def fields are the baselines the *Changed properties compare against, so a setting
        /// equal to its baseline reports as unchanged.
        /// </summary>
        protected Double Max_Def = Double.MaxValue;
        protected String InitDecimalSeparator_Def = ".";
        protected int InitNumDecimal_Def = 1;
        protected Single InitRound_Def = 1.0F;
        //-----------------------------------------------------

        public DoubleType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = 0d;

            min = Min_Def;
            max = Max_Def;
            increment = 0.1;

            name = "Double";
            EnumCode = CB_EnumType.Double;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            InitNumDecimal = InitNumDecimal_Def;
            InitRound = InitRound_Def;
            InitDecimalSeparator = InitDecimalSeparator_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(Double);

            // nullable is assigned twice and this last assignment wins, so a new instance rejects
            // empty text in IsValid until loading changes it.
            nullable = false;
        }

        //-------------------------------------------------------
        public override bool MinChanged
        {
            // Example: min left at Double.MinValue gives false, while min set to 0 gives true.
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
            get { return (initRound != InitRound_Def); }
        }

        //-------------------------------------------------------
        public Double CastedDefault
        {
            get { return GetDefault(); }
            set { SetDefault(value); }
        }

        void SetDefault(Double value)
        {
            // Writes with numberFormat, the same format GetDefault and CheckDefault parse with, so
            // the separator survives a round trip.
            defaultValue = value.ToString(this.numberFormat);
        }

        Double GetDefault()
        {
            // Starts from the built-in default "0". Any parse failure below is swallowed, so
            // default text such as "abc" yields 0 instead of an exception.
            Double ret = Double.Parse(DefaultValue_Def);
            try
            {
                // Parses with numberFormat, as CheckDefault does.
                ret = Double.Parse(defaultValue, this.numberFormat);
            }
            catch
            {
            }
            return ret;
        }
        //---------------------------------------------------------
       

        public override bool IsValid(string val)
        {
            // Null or empty text is accepted only when nullable is true.
            if (string.IsNullOrEmpty(val))
                return nullable;
            double valDouble;
            try
            {
                // Goes through CustomConvert rather than numberFormat, and any exception it throws
                // counts as invalid input.
                valDouble = CustomConvert.ToDoubleNumber(val);
            }
            catch
            {
                return false;
            }

            // The bounds are inclusive: with min 0 and max 10, "10" passes and "10.5" fails.
            if (valDouble < min || valDouble > max)
                return false;
            return true;
        }

        protected override void CheckBoundary()
        {
            // Equal bounds are allowed; only Max below Min is rejected.
            if (Max < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Double) Boundary MIN=" + Min + " MAX=" + Max + " ");
            }
        }
        protected override void CheckDefault()
        {
            double defDouble;
            try
            {
                // The checks run in order: parse, then the lower bound, then the upper bound. Each
                // failure throws with its own message quoting the default text.
                defDouble = double.Parse(defaultValue, this.numberFormat);
            }
            catch
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Double) DefaultValue=" + defaultValue + " ");
            }
            if (defDouble < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Double) DefaultValue=" + defaultValue + " MIN=" + Min);
            }
            if (defDouble > Max)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Double) DefaultValue=" + defaultValue + " MAX=" + Max);
            }
        }
    }
}
