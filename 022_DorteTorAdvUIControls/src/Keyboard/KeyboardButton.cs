using System.Windows.Forms;
using DorteTor.Path;

namespace DorteTor.AdvUIControls.Keyboard
{
    /// <summary>
    /// Ordinals 0 to 3; shiftAltCtrl is its own value, not a combination of flags.
    /// </summary>
    enum KeyType
    {
        keyBase,
        shift,
        altCtrl,
        shiftAltCtrl,
        // The digits of the French layout lie on the shift layer.
        keyBaseWideSecondRow = shift,
        keyEnhanced = shift
    }
    enum KeyStyle
    {
        Standard,
        System,
        Special
    }

    delegate void KeyboardButtonEventHandler(object source, KeyboardButtonEventArgs arg);
}
