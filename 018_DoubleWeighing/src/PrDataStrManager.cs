/*
 * A singleton PrDataStrDbManager that registers itself with the base class through SetManager the
 * first time PrDataStrMgr is read. It keeps TextHeader in a field and forwards both printed-string
 * builders to WeighingDbManager. The CSV writers and all Load overloads throw
 * NotSupportedException, so only TextHeader and the two Create methods are usable through this
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using PrintedDataString;
using DBLib.DataManager;

using DBLib;
using DoubleWeighingCatalogue.Weighing;

namespace DoubleWeighing
{
    class PrDataStrManager : PrDataStrDbManager
    {
        #region Properties

        /// <summary>
        /// The property below reads and writes this field directly, so setting either one changes
        /// the other.
        /// </summary>
        public string pTextHeader;

        public override string TextHeader 
        {
            get
            {
                return pTextHeader;
            }
            set
            {
                pTextHeader = value;
            }
        }

        #endregion
        #region Singleton

        /// <summary>
        /// The private constructor means the only instance is the one created and registered by
        /// PrDataStrMgr.
        /// </summary>
        private PrDataStrManager() { }

        private static PrDataStrManager pPrDataStrMgr;

        /// <summary>
        /// The first access creates the instance and passes it to SetManager. Later accesses return
        /// that same object without registering again.
        /// </summary>
        public static PrDataStrManager PrDataStrMgr
        {
            get
            {
                if (pPrDataStrMgr == null)
                {
                    pPrDataStrMgr = new PrDataStrManager();
                    PrDataStrDbManager.SetManager(pPrDataStrMgr);
                }
                return pPrDataStrMgr;
            }
        }

        #endregion
        /// <summary>
        /// Forwarded unchanged: the weighing id, checksum flag and decimal separator all go to
        /// WeighingDbManager.
        /// </summary>
        public override string CreatePrDataStr(Int32 idWeighing, bool checksum, string decimalSeparator)
        {
            return WeighingDbManager.WeighingDbMgr.CreatePrDataStr(idWeighing, checksum, decimalSeparator);
        }
        public override string CreatePrDataStrFromCurrentWeighing(bool checksum, string decimalSeparator)
        {
            return WeighingDbManager.WeighingDbMgr.CreatePrDataStrFromCurrentWeighing(checksum, decimalSeparator);
        }
        /// <summary>
        /// This manager has no CSV export. Calling either CSV writer throws NotSupportedException.
        /// </summary>
        protected override void writeCSVHeader(StreamWriter file, IDbCommand command)
        {
            throw new NotSupportedException();
        }

        protected override void writeCSVItem(StreamWriter file, PrDataStr item, IDbCommand command)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// None of the Load overloads return data from this class; each one throws
        /// NotSupportedException.
        /// </summary>
        public override List<PrDataStr> Load(DateTime? datetime)
        {
            throw new NotSupportedException();
        }

        public override List<PrDataStr> Load(DateTime? datetime, IDbCommand command)
        {
            throw new NotSupportedException();
        }

        public override List<PrDataStr> Load_FromTo(DateTime? from_datetime, bool from_excluded, DateTime? to_datetime, bool to_excluded)
        {
            throw new NotSupportedException();
        }
    }
}
