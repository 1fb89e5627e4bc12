using DBLib;

using Catalogue.CodeDescImg;

namespace Catalogue.Plate
{
    /// <summary>
    /// Weighing plate record with code, description and image.
    /// </summary>
    public class Plate : CodeDescImg
    {
        public Plate() : base() { }
    }
}
