/*
 * A DateItem subtype adding no members, so it behaves identically to DateItem.
 */
namespace AdvUIDataManager
{
    public class DateFromItem : DateItem
    {
    }
}
