namespace ManagedFramework.Device.Constants
{
    /// <summary>
    /// Events of the native framework's IO component.
    /// </summary>
    public static class DevEventNames
    {
        public const string InputEdge = "CbIOManager.InputEdge";
    }
}
