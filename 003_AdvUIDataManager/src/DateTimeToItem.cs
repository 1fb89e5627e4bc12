using Renvaren.UIElements;
using AdvUIControls.DateTimeComponent;
namespace AdvUIDataManager
{
    /// <summary>
    /// End-of-range date field; behaves exactly as DateTimeItem.
    /// </summary>
    public class DateTimeToItem : DateTimeItem
    {
    }
}
