namespace DBLib
{
    /// <summary>
    /// Database behind a DispatcherConnection. The values 0 to 4 are the ones stored in [DB].param_Remote
    /// (see DBCfgRepository.GetItem). The names after them are the ones other parts use for the same kinds.
    /// </summary>
    public enum ConnectionTypeEnum
    {
        NOT_VALID = -1,
        REMOTE_DISPATCHER = 0,
        REMOTE_SQLSERVER = 1,
        LOCAL_SQLCE = 2,
        LOCAL_SQLITE = 3,
        REMOTE_LEGACY_DEVICE = 4,

        /// <summary>Local database file, the default when none is configured.</summary>
        Local = LOCAL_SQLITE,
        LOCALDB = LOCAL_SQLITE,
        Sqlite = LOCAL_SQLITE,
        SQLITE_EMBED = LOCAL_SQLITE,
        /// <summary>Database on a server reached over the network.</summary>
        Remote = REMOTE_SQLSERVER,
        /// <summary>SQL Server Mobile/Compact file (.sdf).</summary>
        Mobile = LOCAL_SQLCE,
        SDF = LOCAL_SQLCE
    }
}
