namespace ManagedFramework.Device.Constants
{
    /// <summary>
    /// Attributes of the IO list replies.
    /// </summary>
    public static class XmlFieldNames
    {
        public const string Instance = "Instance";
        public const string Status = "Status";
    }
}
