using System.Collections;

namespace SeltaTro.Serial
{
    /// <summary>A bitmap as rows of dots for the printers' raster commands (a set bit prints black).</summary>
    public class BitmapData
    {
        public BitArray Dots { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
