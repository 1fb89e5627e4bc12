/*
 * Main menu of the scale configuration tool: a full-screen grid of buttons, each opening another
 * form, most of them from the CbWeightViewer assembly. Every button handler except Close wraps its
 * work in try/catch and passes any exception to LogFile.ShowError, so a failing sub-form is
 * reported and the menu stays open. The scale list is the only entry with an access check: a
 * configuration password may be asked for first, and the resulting login type travels into
 * ScaleListForm.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Log;
using DorteTor.Path;

namespace CbScaleConfiguration
{
    partial class MetroMenuForm : System.Windows.Forms.Form
    {
        internal MetroMenuForm ()
        {
            InitializeComponent ();
            // The diagnostic configuration button is usable only when PluginScaleStat.dll sits in
            // the UMF folder; without that file it stays disabled for the life of the form.
            pBtnDiagnosticCfg.Enabled = System.IO.File.Exists (EnvironmentInfo.Instance.UMFFolder + "\\PluginScaleStat.dll");
        }

        private void pBtnClose_Click (object sender, UIMouseEventArgs e)
        {
            // MetroVersionManager.SetLegal runs before the form closes, so leaving through this
            // button always makes that call first.
            CbWeightViewer.MetroVersionManager.SetLegal ();
            this.Close ();
        }

        private void pBtnScale_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                // Temporary is the login used when no configuration password is enabled.
                CbWeightViewer.GraphicCommand.Login login = CbWeightViewer.GraphicCommand.Login.Temporary;
                // ShowYearPwdForm may overwrite login through the ref parameter; if it returns
                // false, the method returns without opening the scale list.
                if (CbWeightViewer.VersionManager.ConfigurationPasswordEnabled && !CbWeightViewer.GraphicCommand.ShowYearPwdForm (ref login, CbWeightViewer.GraphicCommand.ModeForm.Config))
                    return;

                ScaleListForm sct = new ScaleListForm ();
                // The list form gets the login chosen above, either Temporary or the one the
                // password form returned, before Init is called.
                sct.LoginType = login;
                sct.Init ();
                sct.ShowDialog ();
            }
            catch (Exception err)
            {
                // The error is shown to the user instead of escaping the click event.
                LogFile.ShowError (err);
            }
        }

        private void pMetroInfo_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                CbWeightViewer.GraphicCommand.ShowMetroInfo ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        private void pBtnSeal_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                CbWeightViewer.GraphicCommand.ShowSeal ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        private void pBtnSystemInfo_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                UISystemInfo uIInfo = new UISystemInfo ();
                uIInfo.ShowDialog ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        private void pWeightViewerCfg_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                CbWeightViewer.ConfigurationForm form = new CbWeightViewer.ConfigurationForm ();
                form.ShowDialog ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        private void pBtnEventLogger_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                CbWeightViewer.GraphicCommand.ShowEventLogger ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        private void pBtnDiagnosticCfg_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                CbWeightViewer.Graphic.ScaleDiagnosticForm form = new CbWeightViewer.Graphic.ScaleDiagnosticForm ();
                form.ShowDialog ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        private void pDiagnosticLog_Click (object sender, UIMouseEventArgs e)
        {
            try
            {
                CbWeightViewer.ScaleEventList.ScaleEventsList eventList = new CbWeightViewer.ScaleEventList.ScaleEventsList ();
                // Show is modeless, unlike the ShowDialog calls in the other handlers, so this
                // handler returns at once and the menu stays usable while the event list is open.
                eventList.Show ();
            }
            catch (Exception err)
            {
                LogFile.ShowError (err);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            // Only the container of designer components is released here; the base class then
            // disposes the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }
    }
}
