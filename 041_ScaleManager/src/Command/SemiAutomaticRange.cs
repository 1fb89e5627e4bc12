/*
 * Advances the current scale's Wr setting by one step and then writes 0, but only when Wr reads 1
 * or 2 and center zero is off. Any other state shows an operation-not-possible message and returns
 * false.
 */
using System;
using System.Windows.Forms;
using DesignPatterns;
using AdvUIControls;
using Messagebox = AdvUIControls.Messagebox;
using ScaleManager.Localization;
using Log;
using CbWeightViewer;

namespace ScaleManager.Command
{
    public class SemiAutomaticRange : DesignPatterns.ICommand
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
             try
             {
                string s = Scale.GetCurrentWr(ScaleManager.Current);
                // Example: reading "1" writes "2" then "0", and reading "2" writes "3" then "0";
                // reading "3", or having center zero on, reaches the message.
                if (s.Equals("1") && !Scale.GetCenterZero(ScaleManager.Current))
                {
                    Scale.SetCurrentWr(ScaleManager.Current, "2");
                    Scale.SetCurrentWr(ScaleManager.Current, "0");
                }
                else if (s.Equals("2") && !Scale.GetCenterZero(ScaleManager.Current))
                {
                    Scale.SetCurrentWr(ScaleManager.Current, "3");
                    Scale.SetCurrentWr(ScaleManager.Current, "0");                    
                }
                else
                {
                    Messagebox.OkMessage.ShowDialog(Resource.txt_OperationNotPossible);
                    return false;
                }
             }
             catch (Exception ex)
             {
                 // Device errors are reported through LogFile.ShowError with the same
                 // operation-not-possible text.
                 LogFile.ShowError(ex, Resource.txt_OperationNotPossible);
             }

            return true;
        }

        #endregion
    }
}
