namespace DoubleWeighingCatalogue.ADR
{
    /// <summary>
    /// Main-screen tile of the automatic data recall: the recalled code and its first weight.
    /// </summary>
    public class ADRZoomOutTemplate : WorkerZoomOutTemplate
    {
        public ADRZoomOutTemplate()
            : base(ADRDbManager.ADRDbMgr.TextHeader, DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg?.Enabled)
        {
            ADRDbManager.ADRDbMgr.CurrentChanged += currentChanged;
        }

        protected override string[] CurrentText()
        {
            ADR current = ADRDbManager.ADRDbMgr.Current;
            Weighing.Weighing weighing = Weighing.WeighingDbManager.WeighingDbMgr.Current;
            return new[] { current?.RecallCode, weighing?.FirstWeight };
        }
    }
}
