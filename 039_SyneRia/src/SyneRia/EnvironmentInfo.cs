/*
 * Caches the results of KeyManager.CheckStoredKey for NET_CODE and PDF_CODE. Only a true result is
 * kept, so while a check returns false, each read of the property calls CheckStoredKey again.
 */
namespace SyneRia
{
    using ManagedFramework.KeyManager;
    internal class EnvironmentInfo
    {
        #region Properties
        public static bool NETisActive
        {
            get {
                if (pNETisActive == false)
                {
                    pNETisActive = KeyManager.CheckStoredKey(NET_CODE);
                }
                return pNETisActive;
            }
        }

        public static bool PDFisActive
        {
            get {
                if (pPDFisActive == false)
                {
                    pPDFisActive = KeyManager.CheckStoredKey(PDF_CODE);
                }
                return pPDFisActive;
            }
        }
        #endregion 

        #region Members
        public static byte NET_CODE = 35;
        public static byte PDF_CODE = 38;
        private static bool pNETisActive = false;
        private static bool pPDFisActive = false;
        #endregion 
    }
}
