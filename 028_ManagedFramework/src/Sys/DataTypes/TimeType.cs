/*
 * A StringType variant named Time whose format defaults to "T", the .NET long-time pattern. It
 * keeps the nullability and null value the base constructor set.
 */
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class TimeType : StringType
    {
        public TimeType()
        {
            Format_Def = "T";
            DefaultValue_Def = null;

            name = "Time";
            EnumCode = CB_EnumType.Time;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }
    }
}
