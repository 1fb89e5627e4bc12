using System.Drawing;

namespace CbWeightViewer
{
    /// <summary>
    /// The weight viewers' metrological signs: texts for the ranges, net and minimum weight, images
    /// for standstill, tare, preset tare, centre zero (blank placeholders: the images are not in
    /// the repository).
    /// </summary>
    internal static class Symbol
    {
        internal const string Range1 = "壹";
        internal const string Range2 = "贰";
        internal const string Range3 = "叁";
        internal const string Net = "净";
        internal const string Min = "最";

        internal static readonly Bitmap Stable = new Bitmap(24, 24);
        internal static readonly Bitmap Tare = new Bitmap(24, 24);
        internal static readonly Bitmap TarePred = new Bitmap(24, 24);
        internal static readonly Bitmap Zero = new Bitmap(24, 24);
        internal static readonly Bitmap TareP = new Bitmap(24, 24);
    }
}
