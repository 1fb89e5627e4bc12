namespace DoubleWeighing.Logic
{
    /// <summary>
    /// Names of the Manager.Status states that the card reader checks: the scale is free, a badge is
    /// awaited, a badge was accepted and the vehicle is awaited on the scale.
    /// </summary>
    public static class Status
    {
        public const int Ready = Manager.BilanciaScarica;
        public const int WaitN1Weigh = Manager.InAttesaBadge;
        public const int WaitN2Weigh = Manager.AttesaPosizionamento;
    }
}
