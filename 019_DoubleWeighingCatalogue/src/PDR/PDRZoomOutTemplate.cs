namespace DoubleWeighingCatalogue.PDR
{
    /// <summary>
    /// Main-screen tile of the predetermined weight data recall: the code and its preset weight.
    /// </summary>
    public class PDRZoomOutTemplate : WorkerZoomOutTemplate
    {
        public PDRZoomOutTemplate()
            : base(PDRDbManager.PDRDbMgr.TextHeader, DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg?.Enabled)
        {
            PDRDbManager.PDRDbMgr.CurrentChanged += currentChanged;
        }

        protected override string[] CurrentText()
        {
            PDR current = PDRDbManager.PDRDbMgr.Current;
            return new[] { current?.Code, current?.PresetWeight };
        }
    }
}
