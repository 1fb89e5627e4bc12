/*
 * Two states for an item: changed or unchanged.
 */
namespace CSV.DBStore.WeighingExport
{
    public enum ItemState
    {
        CHANGED = 0,
        UNCHANGED = 1,
    }
}
