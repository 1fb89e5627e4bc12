using CbScaleConfiguration.Form.Scale;
using System;
using System.Windows.Forms;
using Log;
using Renvaren.UIElements;
using CbScaleCommunication;
using CbScaleConfiguration.Form.Scale.SumScale;

namespace CbScaleConfiguration.Panel.SumScale
{
    /// <summary>
    ///     Třída menu konfigurace součtových vah.
    /// </summary>
    internal partial class CfgSumScaleMenu : UIUserPanel
    {
        /// <summary>
        ///     Instance váhy.
        /// </summary>
        private Scale pScale;

        /// <summary>
        ///     Konstruktor třídy.
        /// </summary>
        public CfgSumScaleMenu()
        {
            // Builds a 3 by 3 grid holding eight buttons, so one cell stays empty; the title label
            // sits above the grid.
            InitializeComponent();
        }

        /// <summary>
        ///     Metoda nastavuje instanci váhy.
        /// </summary>
        /// <param name="scale"> Instance váhy pro konfiguraci. </param>
        public void Init(Scale scale)
        {
            this.pScale = scale;
            // Appends to the caption text, so calling Init more than once repeats the name in the
            // title; pScale must be non-null before any button is pressed.
            this.pLblTitle.Text += pScale.InstanceName.ToString();
        }

        /// <summary>
        ///     Událost tlačítka funkce vah.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pBtnFeautures_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Each click builds a new form and hands it the same pScale, so changes made in
                // the dialog act on the shared scale instance.
                FeaturesForm frm = new FeaturesForm();
                frm.Init(pScale);
                // ShowDialog blocks until the dialog closes, so only one configuration dialog is
                // open at a time from this menu.
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                // Any exception from creating, initialising or showing the dialog is reported to
                // the user here instead of leaving the handler; the menu stays usable.
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka specifické konfigurace součtových vah.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pBtnSpecific_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Opens the settings that belong only to summing scales, as opposed to the common
                // feature forms.
                SpecificCfgSumForm frm = new SpecificCfgSumForm();
                frm.Init(pScale);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka konfigurace táry.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pBtnTare_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                TareForm frm = new TareForm();
                frm.Init(pScale);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka konfigurace nuly.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pZero_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ZeroForm frm = new ZeroForm();
                frm.Init(pScale);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka konfigurace stability.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pBtnStability_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Uses the summing-scale variant of the stability form rather than a general one.
                SumStabilityForm frm = new SumStabilityForm();
                frm.Init(pScale);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka konfigurace sekundární jednotky.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pSecondary_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                SecondaryForm frm = new SecondaryForm();
                frm.Init(pScale);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka konfigurace polí.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pBtnFields_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                FieldsForm frm = new FieldsForm();
                frm.Init(pScale);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }

        /// <summary>
        ///     Událost tlačítka nastavení připojení.
        /// </summary>
        /// <param name="sender">Objekt volající událost.</param>
        /// <param name="e">Argument události.</param>
        private void pBtnSettings_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // The second argument is the negation of the legal-instrument flag, so the
                // settings form gets true only on a terminal that is not a legal instrument.
                SumSettingForm frm = new SumSettingForm(pScale, !CbWeightViewer.MetroVersionManager.IsLegalInstrument);
                // The form holds the scale from its constructor, so unlike the other buttons there
                // is no Init call before showing it.
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                LogFile.ShowError(Ex);
            }
        }
    }
}
