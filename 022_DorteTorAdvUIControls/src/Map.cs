using System.Windows.Forms;

#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
    /// <summary>
    /// Selects the on-screen keypad layout; values are ordinals 0 to 6 in declaration order.
    /// </summary>
    public enum Map
    {
        DEFAULT,
        NUMERIC_INT,
        NUMERIC_DEC,
        WEIGHT,
        NUMERIC_INT_MINUS,
        NUMERIC_DEC_MINUS,
        VOLUME,
    };
}
