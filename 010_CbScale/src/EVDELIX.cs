using CbWeightViewer;
using CbWeightViewer.Graphic;

namespace CbScale
{
    /// <summary>
    /// Opens the stored-record dialogs modally.
    /// </summary>
    public class EVDELIX
    {
        /// <summary>
        /// Apre la schermata di cancellazione massiva dei record robustetti con possibilità di scelta degli utenti.
        /// </summary>
        public static void Delete()
        {
            var f = new ShowDeleteEVDELIX();
            f.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            f.Dispose();
        }

        /// <summary>
        ///      Apre la schermata di visualizzazione dei record robustetti.
        /// </summary>
        public static void ShowAll()
        {
            var f = new ShowAllEVDELIX();
            f.ShowDialog();
            f.Dispose();
        }
    }
}
