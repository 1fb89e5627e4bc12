using Renvaren.Controls.OutlookControls;
using Renvaren.Drawing;
using System.Windows.Forms;

namespace AdvUIControls.Keyboard
{
    enum KeyStyle
    {
        Standard = 0,
        System = 1,
        Special = 2

    }
    /// <summary>
    /// Values index keyboard layers; shiftAltCtrl equals shift plus altCtrl, so they combine as
    /// flags.
    /// </summary>
    enum KeyType
    {
        keyBase = 0,//0
        shift = 1, //shift 1
        altCtrl = 2, //ctrl alt 2
        shiftAltCtrl = 3, //shift+altCtrl 3
        // The digits of the French layout lie on the shift layer.
        keyBaseWideSecondRow = shift,
        keyEnhanced = shift
    }
    internal delegate void KeyboardButtonEventHandler(object source, KeyboardButtonEventArgs arg);
}
