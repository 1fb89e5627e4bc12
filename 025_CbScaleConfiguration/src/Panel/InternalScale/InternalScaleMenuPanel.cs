/*
 * Shows a 4x3 grid of buttons, and each button opens a modal configuration form for the scale
 * passed to Init. Init must run before any click, because every handler reads the stored scale.
 * Init also hides buttons according to the instrument mode and the scale type. Before the
 * calibration procedure and synchronization forms open, AskSaveConfiguration settles any unsaved
 * changes; the user can save them, reload the stored parameters or cancel. Exceptions from the
 * prompt or a form are caught and reported through LogFile.ShowError. The print button raises an
 * application event instead of opening a form.
 */
using System;
using System.Windows.Forms;

using Renvaren.UIElements;

using CbScaleConfiguration.Resource;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Log;

namespace CbScaleConfiguration.Panel.InternalScale
{
    internal partial class InternalScaleMenuPanel : Renvaren.UIElements.UIUserPanel
    {
        #region Private Fields

        /// <summary>
        /// Set only by Init and null until then; every form opened from this panel receives this
        /// same instance.
        /// </summary>
        private CbScaleCommunication.Scale pScale;

        #endregion

        #region Private Methods

        /// <summary>
        /// Demande la sauvegarde de la configuration si elle a ete modifiee.
        /// Retourne false si l'utilisateur annule.
        /// </summary>
        private bool AskSaveConfiguration()
        {
            // A scale with no unsaved modifications returns true without any prompt.
            if (pScale.IsConfigurationModified)
            {
                // Yes saves the parameters and confirms. No reloads the parameters, which discards
                // the edits, so the next form sees the stored state. Cancel returns false, and the
                // caller then aborts. Any other result falls through to true.
                switch (DorteTor.AdvUIControls.Messagebox.YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg))
                {
                    case DialogResult.Yes:
                        pScale.SaveParameters();
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
                        break;
                    case DialogResult.No:
                        pScale.LoadParameters();
                        break;
                    case DialogResult.Cancel:
                        return false;
                }
            }
            // True tells the caller it may open its form.
            return true;
        }

        #endregion

        #region Public Methods

        #region Constructor

        public InternalScaleMenuPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialisation du panel
        /// </summary>
        public void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            // The name is appended to the title text loaded from resources, so a second Init call
            // appends it again.
            pLblTitle.Text += pScale.InstanceName.ToString();

            // On a legal instrument, the calibration procedure and synchronization buttons are
            // hidden.
            bool isLegal = CbWeightViewer.MetroVersionManager.IsLegalInstrument;
            pBtnCalibrationProcedure.Visible = !isLegal;
            pBtnSyncronization.Visible = !isLegal;

            ScaleDefinition.ScaleType type = pScale.Type;
            // Virtual and Remote scales hide both buttons regardless of mode. For example, a
            // Remote scale on a non-legal instrument gets Visible = true above and then false
            // here.
            if (type == ScaleDefinition.ScaleType.Virtual || type == ScaleDefinition.ScaleType.Remote)
            {
                pBtnCalibrationProcedure.Visible = false;
                pBtnSyncronization.Visible = false;
            }

            // Always hidden here, although its click handler stays wired.
            pBtnCMA.Visible = false;
            // The print button shows only for a digital scale.
            pBtnPrint.Visible = scale.IsDigital;
        }

        #endregion
        #endregion

        #region Events

        private void pCalibrationProcedure_Click(object sender, UIMouseEventArgs e)
        {
            // Returns silently when Init has not yet set a scale.
            if (pScale == null)
                return;
            try
            {
                // Unsaved changes are settled before calibration starts; if the user cancels, no
                // form opens.
                if (!AskSaveConfiguration())
                    return;
                // ShowDialog blocks until the user closes the form, so the handler returns only
                // after calibration ends.
                CbScaleConfiguration.Form.Scale.InternalScale.CalibrationMenu form = new CbScaleConfiguration.Form.Scale.InternalScale.CalibrationMenu();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                // The error is shown and logged, and it does not reach the UI event loop.
                LogFile.ShowError(ex);
            }
        }

        private void pBtnFeautures_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Each click builds a new form instance, and the handlers below follow the same
                // create, Init, ShowDialog pattern.
                CbScaleConfiguration.Form.Scale.FeaturesForm form = new CbScaleConfiguration.Form.Scale.FeaturesForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnSpecific_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.InternalScale.SpecificForm form = new CbScaleConfiguration.Form.Scale.InternalScale.SpecificForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnTare_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.TareForm form = new CbScaleConfiguration.Form.Scale.TareForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pZero_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.ZeroForm form = new CbScaleConfiguration.Form.Scale.ZeroForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnStability_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.StabilityForm form = new CbScaleConfiguration.Form.Scale.StabilityForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pSecondary_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.SecondaryForm form = new CbScaleConfiguration.Form.Scale.SecondaryForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnSyncroMenu_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Uses the same save, reload or cancel prompt as the calibration procedure before
                // synchronization starts.
                if (!AskSaveConfiguration())
                    return;
                CbScaleConfiguration.Form.Scale.InternalScale.SyncroMenu form = new CbScaleConfiguration.Form.Scale.InternalScale.SyncroMenu();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnFields_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.FieldsForm form = new CbScaleConfiguration.Form.Scale.FieldsForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnCalibrationData_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.InternalScale.DataCalibrationForm form = new CbScaleConfiguration.Form.Scale.InternalScale.DataCalibrationForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnCMA_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                CbScaleConfiguration.Form.Scale.Emula.EMULACmaForm form = new CbScaleConfiguration.Form.Scale.Emula.EMULACmaForm();
                form.Init(pScale);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnPrint_Click(object sender, UIMouseEventArgs e)
        {
            // Opens no dialog; it passes the scale's string form to the application print event.
            CbWeightViewer.Events.OnPrintDigitalCellsInfos(pScale.ToString());
        }

        #endregion
    }
}
