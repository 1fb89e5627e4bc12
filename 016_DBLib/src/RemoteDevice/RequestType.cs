namespace DBLib.RemoteDevice
{
    /// <summary>
    /// Request codes of the legacy remote device protocol (RemoteDeviceConnection to RemoteDeviceManager).
    /// </summary>
    internal static class RequestType
    {
        public const int GET_DBCONTROL = 1;
        public const int RELEASE_DBCONTROL = 2;
        public const int INIT_TRANSACTION = 3;
        /// <summary>The name the client side gives to INIT_TRANSACTION.</summary>
        public const int CREATE_TRANSACTION = INIT_TRANSACTION;
        public const int COMMIT = 4;
        public const int ROLLBACK = 5;
        public const int CREATE_COMMAND = 6;
        public const int NONQUERY = 7;
        public const int READER = 8;
        public const int SCALAR = 9;
        public const int DISPOSE_COMMAND = 10;
    }
}
