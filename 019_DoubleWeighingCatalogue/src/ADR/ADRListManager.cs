using System.Data;
using DBLib;
using DBLib.DataManager;

namespace DoubleWeighingCatalogue.ADR
{
    /// <summary>
    /// Data manager of the ADR list: the weighings archive, shown through its own Filter (the
    /// open first weighings of ADR codes); a weighing picked in it makes its recall code the current
    /// ADR, and with it the archive's current weighing.
    /// </summary>
    public class ADRListManager : ADataManager<Weighing.Weighing>
    {
        private static ADRListManager pADRListMgr;

        public static ADRListManager ADRListMgr
        {
            get { return pADRListMgr ?? (pADRListMgr = new ADRListManager()); }
        }

        private string pTextHeader = Localization.Resource.txt_AutomaticDataRecallTable;
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public override string TableName
        {
            get { return Weighing.WeighingDbManager.WeighingDbMgr.TableName; }
        }

        public override string TableKey
        {
            get { return Weighing.WeighingDbManager.WeighingDbMgr.TableKey; }
        }

        public override IRepository<Weighing.Weighing> IRepository
        {
            get { return Weighing.WeighingDbManager.WeighingDbMgr.Repository; }
        }

        public override Weighing.Weighing Create()
        {
            return Weighing.WeighingDbManager.WeighingDbMgr.Create();
        }

        public override Weighing.Weighing Current
        {
            get { return Weighing.WeighingDbManager.WeighingDbMgr.Current; }
            set { ADRDbManager.ADRDbMgr.SetCurrentByCode(value?.RecallCode); }
        }

        public override void SetCurrent(Weighing.Weighing item, IDbCommand command)
        {
            Weighing.WeighingDbManager.WeighingDbMgr.SetCurrent(item, command);
        }
    }
}
