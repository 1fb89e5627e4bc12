namespace DoubleWeighingCatalogue.Total
{
    /// <summary>
    /// The weighings archive the totals read; WeighingDbManager sets itself here on Init.
    /// </summary>
    public static class WeighingManager
    {
        public static IWeighingManager Instance { get; set; }
    }
}
