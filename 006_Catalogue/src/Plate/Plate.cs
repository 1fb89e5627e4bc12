/*
 * Plate catalogue item, a CodeDescImg with no members of its own.
 */
using DBLib;

using Catalogue.CodeDescImg;

namespace Catalogue.Plate
{
    public class Plate : CodeDescImg.CodeDescImg
    {
        public Plate() : base() { }
    }
}
