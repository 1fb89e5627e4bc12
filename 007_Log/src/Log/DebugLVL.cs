namespace Log
{
    /// <summary>
    /// Declared in ascending severity, TRACE being 0; reordering changes any numeric comparison.
    /// </summary>
    public enum DebugLVL
    {
        TRACE,
        DEBUG,
        INFO,
        WARNING,
        ERROR,
        FATAL
    }
}
