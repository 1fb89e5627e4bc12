/*
 * Storage object kinds reported in the type field of STATSTG.
 */
#pragma warning disable 1591

namespace AdvUIControls.AlphaDraw
{
    internal enum STGTY : int
    {
        STGTY_STORAGE = 1,
        STGTY_STREAM = 2,
        STGTY_LOCKBYTES = 3,
        STGTY_PROPERTY = 4
    }
}
