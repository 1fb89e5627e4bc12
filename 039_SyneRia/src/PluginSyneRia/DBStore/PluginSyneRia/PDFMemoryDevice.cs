/*
 * Pairs a stored value with its display text. Unlike PrinterColor, the translation is kept exactly
 * as passed rather than looked up in resources. Default returns the root folder from
 * Path.EnvironmentInfo.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
    using SyneRia.Resource;

    internal class PDFMemoryDevice
    {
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
            get { return Path.EnvironmentInfo.Instance.RootFolder; }
        }
        #endregion

        #region initilizer
        internal PDFMemoryDevice(string value, string translation)
        {
            pTranslation = translation;
            pValue = value;
        }
        #endregion
    }
}
