namespace DBLib
{
    /// <summary>
    /// Operation asked of the dispatcher by a "DB_Command" request.
    /// </summary>
    public enum DatabaseCommandType
    {
        EXECUTE_SCALAR,
        EXECUTE_READER,
        EXECUTE_NONQUERY,
        EXECUTE_TRANSACTION,
        EXECUTE_COMMIT,
        EXECUTE_ROLLBACK,
        GET_WEIGHT_CTRL,
        RELEASE_WEIGHT_CTRL,
        CREATE_COMMAND,
        DISPOSE_COMMAND
    }
}
