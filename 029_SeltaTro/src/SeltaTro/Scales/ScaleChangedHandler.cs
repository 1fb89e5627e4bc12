namespace SeltaTro.Scales
{
    /// <summary>Raised with the name of the scale a scale view switched to.</summary>
    public delegate void ScaleChangedHandler(string Scale);
}
