/*
 * Restores a button to its original material background and picks a readable text color for that
 * background; the constructor ignores its argument.
 */
using Renvaren.UIElements;
using AdvUIControls.Drawing;

namespace AdvUIControls
{
    public class ButtonListColor
    {
        public ButtonListColor(AdvUIButton item)
        {
        }

        public void Reset(AdvUIButton item)
        {
            if (item != null)
            {
                item.BackColor = item.OriginalMaterialBackColor;
                item.ForeColor = ColorSet.IdealTextColor(item.BackColor);
                item.Update();
            }
        }
    }
}
