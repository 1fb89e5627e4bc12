/*
 * Maps the type names used in configuration to data type instances and back again. CreateData
 * builds a fresh instance for each known name. IdentityInt and IdentityLong produce the integer
 * types in identity mode. GetType reverses the mapping by runtime type tests, so when a type is
 * added, both methods must be updated together. Names are matched exactly and case-sensitively.
 */
using System;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// Class used to identify the specific data type
    /// </summary>
    public static class DataTypeManager
    {
        #region consts

        /// <summary>
        /// Both directions of the mapping share these constants, so changing a name here changes
        /// both the names that are accepted and the names that are written back.
        /// </summary>
        private const string _bool = "Bool";
        private const string _string = "String";
        private const string _short = "Short";
        private const string _int = "Int";
        private const string _identityInt = "IdentityInt";
        private const string _long = "Long";
        private const string _identityLong = "IdentityLong";
        private const string _float = "Float";
        private const string _double = "Double";
        private const string _decimal = "Decimal";
        private const string _weight = "Weight";
        private const string _currency = "Currency";
        private const string _enum = "Enum";
        private const string _dateTime = "DateTime";
        private const string _date = "Date";
        private const string _time = "Time";
        private const string _link = "Link";
        private const string _remoteService = "RemoteService";
        private const string _localService = "LocalService";
        private const string _list = "List";
        private const string _password = "Password";

        #endregion consts

        /// <summary>
        /// Returns the data type corresponding to the type 
        /// </summary>
        /// <param name="type">string containing the type</param>
        /// <returns>data type corresponding to the type</returns>
        public static CommonType CreateData(string type)
        {
            // Returns null for a null or empty name, and also for any name not matched below, such
            // as "bool" in lower case, because the switch has no default branch.
            CommonType data = null;
            if (string.IsNullOrEmpty(type))
                return null;

            switch (type)
            {
                case (_bool):
                    data = new BoolType();
                    break;
                case (_string):
                    data = new StringType();
                    break;
                case (_short):
                    data = new ShortType();
                    break;
                case (_int):
                    data = new IntType();
                    break;
                // IdentityInt and IdentityLong are not separate classes. They pass true to the
                // integer constructors, and GetType reads IsIdentity to recover the name.
                case (_identityInt):
                    data = new IntType(true);
                    break;
                case (_long):
                    data = new LongType();
                    break;
                case (_identityLong):
                    data = new LongType(true);
                    break;
                case (_float):
                    data = new FloatType();
                    break;
                case (_double):
                    data = new DoubleType();
                    break;
                case (_decimal):
                    data = new DecimalType();
                    break;
                case (_weight):
                    data = new WeightType();
                    break;
                case (_currency):
                    data = new CurrencyType();
                    break;
                case (_enum):
                    data = new EnumType();
                    break;
                case (_dateTime):
                    data = new DateTimeType();
                    break;
                case (_date):
                    data = new DateType();
                    break;
                case (_time):
                    data = new TimeType();
                    break;
                case (_link):
                    data = new LinkType();
                    break;
                case (_remoteService):
                    data = new RemoteServiceType();
                    break;
                case (_localService):
                    data = new LocalServiceType();
                    break;
                case (_list):
                    data = new ListType();
                    break;
                case (_password):
                    data = new PasswordType();
                    break;
            }
            
            return data;
        }

        public static string GetType(CommonType type)
        {
            // An empty string is returned for null and for any instance that none of the tests
            // below recognise.
            string ret = "";
            if (null == type)
                return ret;
            // Order matters because an instance passes the is test for every base class.
            // CurrencyType derives from DecimalType, so it is tested before DecimalType; otherwise
            // a currency would be named Decimal.
            if (type is BoolType)
                ret = _bool;
            else if (type is WeightType)
                ret = _weight;
            else if (type is CurrencyType)
                ret = _currency;
            else if (type is StringType)
                ret = _string;
            else if (type is ShortType)
                ret = _short;
            else if (type is IntType)
            {
                IntType itype = (IntType)type;
                ret = (itype.IsIdentity ? _identityInt : _int);
            }
            else if (type is LongType)
            {
                LongType ltype = (LongType)type;
                ret = (ltype.IsIdentity ? _identityLong : _long);
            }
            else if (type is FloatType)
                ret = _float;
            else if (type is DoubleType)
                ret = _double;
            else if (type is DecimalType)
                ret = _decimal;
            else if (type is EnumType)
                ret = _enum;
            
            // This second chain is not joined to the first by else, so it runs for every instance,
            // and any match here replaces the first result. For example, DateType derives from
            // StringType: the first chain sets String, and this chain then overwrites it with
            // Date.
            if (type is DateTimeType)
                ret = _dateTime;
            else if (type is DateType)
                ret = _date;
            else if (type is TimeType)
                ret = _time;
            else if (type is PasswordType)
                ret = _password;
            else if (type is ListType)
                ret = _list;
            else if (type is LocalServiceType)
                ret = _localService;
            else if (type is RemoteServiceType)
                ret = _remoteService;
            else if (type is LinkType)
                ret = _link;
            
            return ret;
        }
    }
}
