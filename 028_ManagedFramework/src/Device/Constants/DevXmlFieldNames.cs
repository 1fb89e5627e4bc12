namespace ManagedFramework.Device.Constants
{
    /// <summary>
    /// Elements of the IO commands and of the input edge event ("&lt;In&gt;id&lt;/In&gt;&lt;Status&gt;true&lt;/Status&gt;").
    /// </summary>
    public static class DevXmlFieldNames
    {
        public const string In = "In";
        public const string Out = "Out";
        public const string Time = "Time";
    }
}
