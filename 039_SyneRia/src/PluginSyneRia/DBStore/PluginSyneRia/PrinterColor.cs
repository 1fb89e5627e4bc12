/*
 * Pairs one of the three colour values with display text looked up in the resources; Default
 * returns the mono value.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
    using System.Text;
    using SyneRia.Resource;

    internal class PrinterColor
    {
        #region Static Members
        internal static readonly string VAL_MONO = "val_Mono";
        internal static readonly string VAL_3COL = "val_3Col";
        internal static readonly string VAL_4COL = "val_4Col";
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
            get { return VAL_MONO; }
        }
        #endregion

        #region initilizer
        internal PrinterColor(string value, string translation)
        {
            // The translation argument is a resource key, not text; ResourceManager.GetString
            // returns null for an absent key, and Translated is then null.
            pTranslation = Resource.ResourceManager.GetString(translation);
            pValue = value;
        }
        #endregion
    }
}
