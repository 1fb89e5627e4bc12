namespace DoubleWeighingCatalogue.Total
{
    /// <summary>
    /// The details of a total line: the same code, net and weighing number as the list line.
    /// </summary>
    internal class CodeDescTotListZoomInTemplate : CodeDescTotListTemplate
    {
    }
}
