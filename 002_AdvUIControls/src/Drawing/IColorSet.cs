/*
 * Contract for color holders that expose a settable automatic-coloring flag.
 */
using Renvaren.Drawing;

namespace AdvUIControls.Drawing
{
    public interface IColorSet
    {
        bool AutoColors { get; set; }
    }
}
