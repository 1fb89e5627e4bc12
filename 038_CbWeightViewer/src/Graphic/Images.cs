using System.Drawing;

namespace CbWeightViewer.Graphic
{
    /// <summary>
    /// Signal images of an alibi record's checks (ok, error, unknown): blank placeholders, the
    /// images are not in the repository.
    /// </summary>
    internal static class Images
    {
        internal static readonly Bitmap OK = new Bitmap(24, 24);
        internal static readonly Bitmap ERROR = new Bitmap(24, 24);
        internal static readonly Bitmap UNKNOW = new Bitmap(24, 24);
    }
}
