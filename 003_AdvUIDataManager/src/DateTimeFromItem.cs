/*
 * Empty subclass of DateTimeItem that keeps the date-picker behaviour as it is.
 */
using Renvaren.UIElements;

namespace AdvUIDataManager
{
    public class DateTimeFromItem : DateTimeItem
    {
    }
}
