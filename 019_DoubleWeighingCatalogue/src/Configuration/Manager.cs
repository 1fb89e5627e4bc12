/*
 * Keeps one cached copy each of six per-mode configurations for the whole process. Each property
 * loads its copy from the matching data manager's Configuration the first time it is read while
 * null. The constructor subscribes to every data manager's UpdateExecuted, so that a save replaces
 * the cached copy with a freshly read one. LayoutsCfgRepository reads and writes the ADR, PDR,
 * PresetWeight and QUALETRO copies through this class, and CardEncoding and WeighingOperation are
 * cached the same way.
 */
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.CardEncoding.Configuration;
using DoubleWeighingCatalogue.PDR.Configuration;
using DoubleWeighingCatalogue.PW.Configuration;
using DoubleWeighingCatalogue.QUALETRO.Configuration;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;

namespace DoubleWeighingCatalogue.Configuration
{
    public class Manager
    {
        #region Singleton

        /// <summary>
        /// Created when the type is initialised, so the constructor and its six event subscriptions
        /// run before the first Instance read returns.
        /// </summary>
        private static readonly Manager instance = new Manager();
        private static readonly object pSyncObject = new object();

        /// <summary>
        /// The lock covers only returning the reference; the lazy loads in the properties below run
        /// outside it.
        /// </summary>
        public static Manager Instance { get { lock (pSyncObject) { return instance; } } }

        #endregion

        private Manager()
        {
            // Nothing here removes these handlers, so they stay attached as long as the singleton
            // lives.
            ADRCfgDbManager.ADRCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<ADRCfg>.UpdateExecutedHandler(ADRCfgDbMgr_UpdateExecuted);
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<CardEncodingCfg>.UpdateExecutedHandler(CardEncodingCfgDbMgr_UpdateExecuted);
            PDRCfgDbManager.PDRCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<PDRCfg>.UpdateExecutedHandler(PDRCfgDbMgr_UpdateExecuted);
            PresetWeightCfgDbManager.PresetWeightCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<PresetWeightCfg>.UpdateExecutedHandler(PWCfgDbMgr_UpdateExecuted);
            QUALETROCfgDbManager.QUALETROCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<QUALETROCfg>.UpdateExecutedHandler(QUALETROCfgDbMgr_UpdateExecuted);
            WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<WeighingOperationCfg>.UpdateExecutedHandler(WeighingOperationCfgDbMgr_UpdateExecuted);
        }

        #region ADR
        /// <summary>
        /// Null until the first read, or after a load that returned null.
        /// </summary>
        private ADRCfg pADRCfg;

        /// <summary>
        /// If Configuration yields null, the field stays null and every later read tries to load
        /// again.
        /// </summary>
        public ADRCfg ADRCfg { get { if (pADRCfg == null) loadADR(); return pADRCfg; } }

        private void ADRCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            // The command argument is ignored. The cached reference is replaced, so code still
            // holding the previous ADRCfg keeps the old object.
            loadADR();
        }

        private void loadADR()
        {
            pADRCfg = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        }
        #endregion ADR

        #region CardEncoding

        private CardEncodingCfg pCardEncodingCfg;

        /// <summary>
        /// Same lazy pattern as ADRCfg; none of the layout classes reads this one.
        /// </summary>
        public CardEncodingCfg CardEncodingCfg { get { if (pCardEncodingCfg == null) loadCardEncoding(); return pCardEncodingCfg; } }

        private void CardEncodingCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            loadCardEncoding();
        }

        private void loadCardEncoding()
        {
            pCardEncodingCfg = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
        }
        #endregion CardEncoding

        #region PDR

        private PDRCfg pPDRCfg;

        public PDRCfg PDRCfg { get { if (pPDRCfg == null) loadPDR(); return pPDRCfg; } }

        private void PDRCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            loadPDR();
        }

        private void loadPDR()
        {
            pPDRCfg = PDRCfgDbManager.PDRCfgDbMgr.Configuration;
        }
        #endregion PDR

        #region PresetWeight

        private PresetWeightCfg pPresetWeightCfg;

        public PresetWeightCfg PresetWeightCfg { get { if (pPresetWeightCfg == null) loadPW(); return pPresetWeightCfg; } }

        private void PWCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            loadPW();
        }

        private void loadPW()
        {
            pPresetWeightCfg = PresetWeightCfgDbManager.PresetWeightCfgDbMgr.Configuration;
        }
        #endregion PresetWeight

        #region QUALETRO

        private QUALETROCfg pQUALETROCfg;

        public QUALETROCfg QUALETROCfg { get { if (pQUALETROCfg == null) loadQUALETRO(); return pQUALETROCfg; } }

        private void QUALETROCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            loadQUALETRO();
        }

        private void loadQUALETRO()
        {
            pQUALETROCfg = QUALETROCfgDbManager.QUALETROCfgDbMgr.Configuration;
        }
        #endregion QUALETRO

        #region WeighingOperation

        private WeighingOperationCfg pWeighingOperationCfg;

        /// <summary>
        /// Same lazy pattern; like CardEncodingCfg, it is not part of LayoutsCfg.
        /// </summary>
        public WeighingOperationCfg WeighingOperationCfg { get { if (pWeighingOperationCfg == null) loadWeighingOperation(); return pWeighingOperationCfg; } }

        private void WeighingOperationCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            loadWeighingOperation();
        }

        private void loadWeighingOperation()
        {
            pWeighingOperationCfg = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration;
        }
        #endregion WeighingOperation
    }
}
