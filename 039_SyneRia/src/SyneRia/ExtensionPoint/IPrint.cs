/*
 * Contract for extensions that print by drawing on a supplied PrintCE device.
 */
using PrintCENET;

namespace SyneRia.ExtensionPoint
{
    public interface IPrint
    {
        void Execute(PrintCE device);
    }
}
