/*
 * Opens the manual range selection dialog, and through IsMultiEstension reports whether a scale's
 * field type is ME2 or ME3.
 */
using System;
using DesignPatterns;
using CbWeightViewer;
using ScaleManager.Graphics;

namespace ScaleManager.Command
{
    class ManualRange : DesignPatterns.ICommand
    {
        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public object Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return false;
            }

            var edit = new ManualRangeSelection();
            // The dialog is modal, and Execute returns true once it closes, whatever the user did
            // in it.
            edit.ShowDialog();
            return true;
        }

        #endregion

        public static bool IsMultiEstension(string scale)
        {
            if (scale == null)
            {
                return false;
            }

            // Trimmed so that padded type codes still match; the comparison is case-sensitive.
            String sType = CbScale.ScaleDevice.GetScaleFieldType(scale).Trim();
            if (sType.Equals("ME2") || sType.Equals("ME3"))
            {
                return true;
            }

            return false;
        }
    }
}
