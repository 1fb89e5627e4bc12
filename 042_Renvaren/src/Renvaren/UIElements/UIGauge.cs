/*
 * Declares an empty gauge class with no members or behavior.
 */
namespace Renvaren.UIElements
{
    class UIGauge
    {
    }
}
