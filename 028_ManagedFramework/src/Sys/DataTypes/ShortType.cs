/*
 * Describes a bounded 16-bit integer configuration value with a default. Int16.Parse drives
 * CastedDefault, IsValid and CheckDefault, each applying the inclusive min and max. CheckBoundary
 * rejects inverted bounds, and MinChanged and MaxChanged compare with Int16's full range.
 */
using System;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class ShortType : BoundedType<Int16>
    {
        //-----------------------------------------------------
        Int16 Min_Def = Int16.MinValue;
        /// <summary>
        /// Baselines for MinChanged and MaxChanged; for example, max 100 makes MaxChanged true.
        /// </summary>
        Int16 Max_Def = Int16.MaxValue;
        //-----------------------------------------------------

        public ShortType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = null;

            min = Min_Def;
            max = Max_Def;

            name = "Short";
            EnumCode = CB_EnumType.Short;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(Int16);

            // This later assignment wins, so a new instance is not nullable.
            nullable = false;
        }

        public override bool MinChanged
        {
            get { return (min != Min_Def); }
        }

        public override bool MaxChanged
        {
            get { return (max != Max_Def); }
        }

        //-------------------------------------------------------
        public Int16 CastedDefault
        {
            get { return GetDefault(); }
            set { SetDefault(value); }
        }

        void SetDefault(Int16 value)
        {
            // Plain ToString, which is the text GetDefault parses back.
            defaultValue = value.ToString();
        }

        Int16 GetDefault()
        {
            // Falls back to the parsed "0" when the stored default does not parse as Int16.
            Int16 ret = Int16.Parse(DefaultValue_Def);
            try
            {
                ret = Int16.Parse(defaultValue);
            }
            catch
            {
            }
            return ret;
        }
        //--------------------------------------------------------

        public override bool IsValid(string val)
        {
            // Empty text is valid only when nullable.
            if (string.IsNullOrEmpty(val))
                return nullable;
            Int16 valInt;
            try
            {
                // Overflowing text such as "40000" throws here and gives false.
                valInt = Int16.Parse(val);
            }
            catch
            {
                return false;
            }

            // Inclusive range check against min and max.
            if (valInt < min || valInt > max)
                return false;
            return true;
        }

        protected override void CheckBoundary()
        {
            // Equal bounds are allowed; only Max below Min throws.
            if (Max < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Short) Boundary MIN=" + Min + " MAX=" + Max);
            }
        }
        protected override void CheckDefault()
        {
            Int16 defInt;
            try
            {
                // The default must parse as Int16 and then lie within [Min, Max]; each failure
                // throws an MFException naming the default text.
                defInt = Int16.Parse(defaultValue);
            }
            catch
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Short) DefaultValue=" + defaultValue);
            }
            if (defInt < Min)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Short) DefaultValue=" + defaultValue + " MIN=" + Min);
            }
            if (defInt > Max)
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Short) DefaultValue=" + defaultValue + " MAX=" + Max);
            }
        }
    }
}
