/*
 * Pairs a printer driver value with display text looked up in the resources, in the same way as
 * PrinterColor. The constants are the available values, and Default returns VAL_HPPCL5.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
    using System.Text;
    using SyneRia.Resource;

    internal class PrinterDriver
    {
        #region Static Members
        /// <summary>
        /// Each value is a plain string, and the constructor takes it separately from the resource
        /// key for the text, so the two need not match.
        /// </summary>
        internal static readonly string VAL_HPPCL5 = "val_HPPCL5";
        internal static readonly string VAL_HPPCL3 = "val_HPPCL3";
        internal static readonly string VAL_AMT = "val_Amt";
        internal static readonly string VAL_CAN1 = "val_Can1";
        internal static readonly string VAL_CAN2 = "val_Can2";
        internal static readonly string VAL_CAN3 = "val_Can3";
        internal static readonly string VAL_CAN4 = "val_Can4";
        internal static readonly string VAL_EPS1 = "val_Eps1";
        internal static readonly string VAL_EPS2 = "val_Eps2";
        internal static readonly string VAL_EPS3 = "val_Eps3";
        internal static readonly string VAL_M1P = "val_M1P";
        internal static readonly string VAL_MP = "val_MP";
        internal static readonly string VAL_MTE = "val_MTE";
        internal static readonly string VAL_ON3 = "val_ON3";
        internal static readonly string VAL_ON4 = "val_ON4";
        internal static readonly string VAL_PJ1 = "val_PJ1";
        internal static readonly string VAL_PJ2 = "val_PJ2";
        internal static readonly string VAL_SPT = "val_SPT";
        internal static readonly string VAL_ZEB = "val_Zeb";
        #endregion

        #region Members
        private string pValue;
        private string pTranslation;
        #endregion 

        #region Public fields
        public string Value
        {
            get { return pValue; }
            set { pValue = value; }
        }

        public string Translated
        {
            get { return pTranslation; }
            set { pTranslation = value; }
        }

        public static string Default
        {
            get { return VAL_HPPCL5; }
        }
        #endregion

        #region initilizer
        internal PrinterDriver(string value, string translation)
        {
            // The text is looked up once, when the object is built, so a later change of the UI
            // culture does not update Translated; the setter can still replace it.
            pTranslation = Resource.ResourceManager.GetString(translation);
            pValue = value;
        }
        #endregion
    }
}
