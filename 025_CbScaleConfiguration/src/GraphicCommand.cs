using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CbScaleConfiguration
{
    /// <summary>
    /// Some shortcuts for the Graphic part
    /// </summary>
    public static class GraphicCommand
    {
        /// <summary>
        /// Graphicaly show the metro menu
        /// </summary>
        public static void ShowMetroMenu ()
        {
            MetroMenuForm metroMenu = new MetroMenuForm ();
            metroMenu.ShowDialog ();
        }

        /// <summary>
        /// Graphicaly show the scale selection
        /// </summary>
        /// <param name="scale">scale</param>
        /// <returns>Selected scale</returns>
        public static String ShowScaleSelection (String scale)
        {
            List<string> scaleList = CbWeightViewer.Scale.GetScaleList ();

            // With two scales this toggles to the one not passed in. A name matching neither still
            // gets the first entry.
            switch (scaleList.Count)
            {
                case 0:
                    // No scales gives String.Empty, never null.
                    return String.Empty;
                case 1:
                    return scaleList [0];
                case 2:
                    return scale == scaleList [0] ? scaleList [1] : scaleList [0];
                // Three or more scales need the user to choose, and the dialog's SelectedScale is
                // returned as it stands.
                default:
                    CbWeightViewer.SelectScaleForm ssf = new CbWeightViewer.SelectScaleForm (scale);
                    ssf.ShowDialog ();
                    return ssf.SelectedScale;
            }
        }

        /// <summary>
        /// Graphicaly show the event logger
        /// </summary>
        public static void ShowEvents ()
        {
            CbWeightViewer.ScaleEventList.ScaleEventsList eventList = new CbWeightViewer.ScaleEventList.ScaleEventsList ();
            eventList.Show ();
        }

        /// <summary>
        /// Show graphicaly a diagnostic
        /// </summary>
        /// <param name="scale">scale</param>
        public static void ShowDiagnostic (String scale)
        {
            // An unknown name returns without showing anything. This also keeps ScaleListByName
            // from being indexed with a missing key.
            if (!CbWeightViewer.Scale.IsValidName (scale))
                return;

            // This overload always passes true for showScale. Callers that need the other mode
            // must use the two-argument overload.
            CbWeightViewer.Graphic.DiagnosticForm form = new CbWeightViewer.Graphic.DiagnosticForm (CbWeightViewer.ScaleManager.Instance.ScaleListByName [scale], true);
            form.ShowDialog ();
        }

        /// <summary>
        /// Show graphicaly a diagnostic
        /// </summary>
        /// <param name="scale">scale</param>
        /// <param name="showScale">does display need only tray state information</param>
        public static void ShowDiagnostic (String scale, Boolean showScale)
        {
            if (!CbWeightViewer.Scale.IsValidName (scale))
                return;

            CbWeightViewer.Graphic.DiagnosticForm form = new CbWeightViewer.Graphic.DiagnosticForm (CbWeightViewer.ScaleManager.Instance.ScaleListByName [scale], showScale);
            form.ShowDialog ();
        }

        /// <summary>
        /// Show graphicaly the information of the platform
        /// </summary>
        public static void ShowSystemInfo ()
        {
            UISystemInfo uiInfo = new UISystemInfo ();
            uiInfo.ShowDialog ();
        }


    }
}
