namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Main-screen tile of the registry data recall: the code and its description.
    /// </summary>
    public class QUALETROZoomOutTemplate : WorkerZoomOutTemplate
    {
        public QUALETROZoomOutTemplate()
            : base(QUALETRODbManager.QUALETRODbMgr.TextHeader, DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg?.Enabled)
        {
            QUALETRODbManager.QUALETRODbMgr.CurrentChanged += currentChanged;
        }

        protected override string[] CurrentText()
        {
            QUALETRO current = QUALETRODbManager.QUALETRODbMgr.Current;
            return new[] { current?.Code, current?.Description };
        }
    }
}
