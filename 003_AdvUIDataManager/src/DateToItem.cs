/*
 * A second DateItem subtype with no members, behaving identically to DateItem.
 */
namespace AdvUIDataManager
{
    public class DateToItem : DateItem
    {
    }
}
