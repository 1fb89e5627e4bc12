using System.Drawing.Imaging;


namespace AdvUIControls.AlphaDraw
{
    /// <summary>
    /// Defines the different available values for the Alpha Blending operation on a bitmap.
    /// </summary>
	public enum SourceConstantAlpha : byte
    {
        /// <summary>
        /// Alpha Blend is Transparent.
        /// </summary>
        Transparent = 0x00,		// transparent
        /// <summary>
        /// Alpha Blend is Opaque.
        /// </summary>
		Opaque = 0xFF,			// opaque
	};
}
