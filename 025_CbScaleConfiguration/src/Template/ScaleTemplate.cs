/*
 * Shows one 600x80 row whose labels are bound to a scale's name, type, repeater type, repeater
 * model and firmware release, colors them, and blanks any bound value that reads "not valid".
 */
using System;
using DorteTor.AdvUIControls.Drawing;


namespace CbScaleConfiguration.Template
{
    internal partial class ScaleTemplate : DorteTor.AdvUIControls.AdvUIUserPanel
    {
        #region COSTRUTTORE

        /// <summary>Costruttore</summary>
        public ScaleTemplate()
        {
            // Must run first, because it creates the labels that are colored and subscribed below.
            InitializeComponent();

            // Set appereance
            pLblDesc1.ForeColor = DefaultColorSet.ThemePrimaryColor;
            pLblDesc2.ForeColor = DefaultColorSet.ThemePrimaryColor;
            // Only the repeater-type label uses the details color.
            pLblDesc3.ForeColor = DefaultColorSet.ThemeDetailsColor;
            pLblDesc4.ForeColor = DefaultColorSet.ThemePrimaryColor;

            // Matching ignores case, so "Not Valid" is also cleared; the empty text set here fails
            // the check, so any repeat TextChanged ends there.
            pLblDesc1.TextChanged += (sender, args) => {
                if (pLblDesc1.Text.Equals("not valid", StringComparison.OrdinalIgnoreCase))
                {
                    pLblDesc1.Text = string.Empty;
                }
            };
            pLblDesc2.TextChanged += (sender, args) => {
                if (pLblDesc2.Text.Equals("not valid", StringComparison.OrdinalIgnoreCase))
                {
                    pLblDesc2.Text = string.Empty;
                }
            };
            pLblDesc3.TextChanged += (sender, args) => {
                if (pLblDesc3.Text.Equals("not valid", StringComparison.OrdinalIgnoreCase))
                {
                    pLblDesc3.Text = string.Empty;
                }
            };
            pLblDesc4.TextChanged += (sender, args) => {
                if (pLblDesc4.Text.Equals("not valid", StringComparison.OrdinalIgnoreCase))
                {
                    pLblDesc4.Text = string.Empty;
                }
            };
        }

        #endregion
    }
}
