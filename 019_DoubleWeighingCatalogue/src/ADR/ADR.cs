/*
 * Holds one ADR entry, which is an optional database Id and a RecallCode, as an EditableObject
 * that the ADR data managers create, select and bind; its static length limit seeds the limit each
 * manager exposes.
 */
using DBLib;


using DesignPatterns;
using Catalogue.Coefficient;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.Weighing;


namespace DoubleWeighingCatalogue.ADR
{
    public class ADR : EditableObject
    {
        #region Costructor and Properies

        public ADR()
        {

        }

        /// <summary>
        /// Read once by ADRDbManager's field initializer, so changing it later doesn't affect an
        /// existing manager.
        /// </summary>
        internal static int RecallCode_Max_Length = 20;

        private int? _Id;
        public int? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _RecallCode;
        public string RecallCode
        {
            get { return _RecallCode; }
            set { _RecallCode = value; }
        }

        #endregion
    }
}
