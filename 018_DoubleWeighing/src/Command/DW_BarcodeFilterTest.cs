/*
 * Command that, once CanExecute passes the access check, opens the barcode filter test form
 * modally and returns true. It returns false when access is refused.
 */
using DoubleWeighingCatalogue.CardEncoding;
using System;

namespace DoubleWeighing.Command
{
    class DW_BarcodeFilterTest : ACommand
    {
        public override Object Execute(object parameter)
        {
            if (CanExecute(parameter) == true)
            {
                DW_BarcodeFilterTestForm frm = new DW_BarcodeFilterTestForm();
                frm.ShowDialog();
                return true;
            }

            return false;
        }
    }
}
