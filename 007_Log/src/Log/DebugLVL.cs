namespace Log
{
    /// <summary>
    /// Declared in ascending severity, TRACE being 0; reordering changes any numeric comparison.
    /// The other names callers use stand for the same levels. Within a level the order is such that
    /// ToString() (a binary search over the declared values) gives the upper-case name.
    /// </summary>
    public enum DebugLVL
    {
        Maximum = 0, TRACE = 0, SHOW_PROCEDURE = 0,
        LogDebugInfo = 1, DEBUG = 1, DebugStdErr = 1, DebugPtcErr = 1, DebugNetErr = 1,
        Info = 2, Normal = 2, INFO = 2, NORMAL = 2, Milestones = 2, OVERVIEW = 2,
        Warning = 3, IMPORTANT = 3, WARNING = 3,
        ERROR = 4, Error = 4,
        FATAL = 5, Fatal = 5, Always = 5
    }
}
