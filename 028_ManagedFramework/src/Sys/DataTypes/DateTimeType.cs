/*
 * Defines a date-time field bounded by DateTime.MinValue and DateTime.MaxValue, whose default is
 * stored as text in the invariant sortable pattern. The inherited XML loader fills Min and Max and
 * then calls CheckBoundary; after reading a default, it calls CheckDefault. Both methods throw
 * load errors that include the type name and the values formatted with Format.
 */
using System;
using ManagedFramework.Utility;
using System.Globalization;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// dateTime data type
    /// </summary>
    public class DateTimeType : BoundedType<DateTime>
    {
        //default values
        protected DateTime Min_Def = DateTime.MinValue;
        protected DateTime Max_Def = DateTime.MaxValue;

        public DateTimeType()
            : base()
        {
            // The sortable pattern gives culture-independent text, such as "0001-01-01T00:00:00"
            // for the default built from DateTime.MinValue.
            Format_Def = CultureInfo.InvariantCulture.DateTimeFormat.SortableDateTimePattern;
            Nullable_Def = true;
            DefaultValue_Def = DateTime.MinValue.ToString(Format_Def);
            NullValue_Def = DateTime.MinValue;

            min = Min_Def;
            max = Max_Def;

            name = "DateTime";
            base.EnumCode = CB_EnumType.DateTime;
            format = Format_Def;
            nullable = Nullable_Def; 
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(DateTime);
        }

        public override bool MinChanged
        {
            get { return (min != Min_Def); }
        }
        public override bool MaxChanged 
        {
            get { return (max != Max_Def); }
        }


        public DateTime CastedDefault { get { return GetDefault(); } set { SetDefault(value); } }
        private void SetDefault(DateTime value)
        { defaultValue = value.ToString(Format_Def); }
        private DateTime GetDefault()
        {
            // Starts from the parsed built-in default, so an unparsable stored default yields
            // DateTime.MinValue instead of throwing.
            DateTime val = DateTime.Parse(DefaultValue_Def, CultureInfo.InvariantCulture.DateTimeFormat);
            try { val = DateTime.Parse(defaultValue, CultureInfo.InvariantCulture.DateTimeFormat); }
            catch { }
            return val;
        }


        public override bool IsValid(string val)
        {
            if (string.IsNullOrEmpty(val))
                return nullable;
            else
            {
                DateTime d;
                // Parses with the current culture, whereas CheckDefault and GetDefault use the
                // invariant culture, so the text forms they accept can differ.
                try
                { d = DateTime.Parse(val); }
                catch
                { return false; }
                // Bounds are inclusive: a value equal to Min or Max is valid.
                if ((d < min) || (d > max))
                    return false;
            }
            return true;
        }


        protected override void CheckBoundary()
        {
            // Equal bounds are allowed; only a Max earlier than Min is rejected.
            if (Max < Min)
                throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) Boundary MIN=\"{1}\" MAX=\"{2}\"", name, Min.ToString(Format), Max.ToString(Format))));
        }
        protected override void CheckDefault()
        {
            DateTime val;
            try
            { val = DateTime.Parse(defaultValue, CultureInfo.InvariantCulture.DateTimeFormat); }
            catch
            { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) DefaultValue=\"{1}\"", name, defaultValue))); }
            if (val < Min)
                throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) DefaultValue=\"{1}\" MIN=\"{2}\"", name, val.ToString(Format), Min.ToString(Format))));
            if (val > Max)
                throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" ({0}) DefaultValue=\"{1}\" MAX=\"{2}\"", name, val.ToString(Format), Max.ToString(Format))));
        }
    }
}
