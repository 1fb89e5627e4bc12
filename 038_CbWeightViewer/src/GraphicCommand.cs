using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CbWeightViewer.Graphic;

namespace CbWeightViewer
{
    /// <summary>
    /// Shortcuts to the weight viewer's screens (metrology menu, metro info, seal, event logger,
    /// scale selection, diagnostics, events, password).
    /// </summary>
    public static class GraphicCommand
    {
        /// <summary>
        /// Access level reached through the password dialog.
        /// </summary>
        public enum Login { Temporary, Yearly, OneShot, Denied, Maintener, Metrologist }

        /// <summary>
        /// Which passwords the dialog offers.
        /// </summary>
        public enum ModeForm { All, OneShot, Yearly, Config, usualConfSetup }

        /// <summary>
        /// Asks a yearly or one-time password; true when it was accepted, with the access level
        /// reached in login (Denied otherwise).
        /// </summary>
        public static bool ShowYearPwdForm(ref Login login, ModeForm mode)
        {
            using (YearPwdForm form = new YearPwdForm())
            {
                form.Mode = mode;
                bool ok = form.ShowDialog() == DialogResult.OK;
                login = form.LoginType;
                return ok;
            }
        }

        public static void ShowMetroMenu(string scale)
        {
            using (MetroMenuForm form = new MetroMenuForm(scale))
            {
                form.ShowDialog();
            }
        }

        public static void ShowMetroInfo()
        {
            using (MetroInfoForm form = new MetroInfoForm())
            {
                form.ShowDialog();
            }
        }

        public static void ShowSeal()
        {
            using (LawForm form = new LawForm())
            {
                form.ShowDialog();
            }
        }

        public static void ShowEventLogger()
        {
            using (ConfigLogForm form = new ConfigLogForm())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Graphicaly show the scale selection
        /// </summary>
        /// <param name="scale">scale</param>
        /// <returns>Selected scale</returns>
        public static String ShowScaleSelection(String scale)
        {
            List<string> scaleList = Scale.GetScaleList();

            switch (scaleList.Count)
            {
                case 0:
                    return String.Empty;
                case 1:
                    return scaleList[0];
                case 2:
                    return scale == scaleList[0] ? scaleList[1] : scaleList[0];
                default:
                    SelectScaleForm ssf = new SelectScaleForm(scale);
                    ssf.ShowDialog();
                    return ssf.SelectedScale;
            }
        }

        /// <summary>
        /// Graphicaly show the event logger
        /// </summary>
        public static void ShowEvents()
        {
            ScaleEventList.ScaleEventsList eventList = new ScaleEventList.ScaleEventsList();
            eventList.Show();
        }

        /// <summary>
        /// Show graphicaly a diagnostic
        /// </summary>
        /// <param name="scale">scale</param>
        public static void ShowDiagnostic(String scale)
        {
            ShowDiagnostic(scale, true);
        }

        /// <summary>
        /// Show graphicaly a diagnostic
        /// </summary>
        /// <param name="scale">scale</param>
        /// <param name="showScale">does display need only tray state information</param>
        public static void ShowDiagnostic(String scale, Boolean showScale)
        {
            if (!Scale.IsValidName(scale))
                return;

            DiagnosticForm form = new DiagnosticForm(ScaleManager.Instance.ScaleListByName[scale], showScale);
            form.ShowDialog();
        }
    }
}
