namespace DorteTor.AdvUIControls
{
    /// <summary>
    /// Text alignments of the controls.
    /// </summary>
    public static class AdvUIConstants
    {
        public static class AdvAlignment
        {
            public const Renvaren.Drawing.Alignment MiddleLeft = Renvaren.Drawing.Alignment.MiddleLeft;
        }
    }
}
