using System;
using AdvUIControls.Drawing;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show colors set screen.
    /// </summary>
    public class ColorSet : DesignPatterns.ICommand
    {
        #region ColorChanged handling

        /// <summary>
        /// Update color set on queing shortcuts after changes
        /// </summary>
        public event EventHandler ColorChanged;

        private void onColorChanged()
        {
            // The event is null when nothing is subscribed; handlers receive null event args, so
            // they must not read them.
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, null);
            }
        }
        #endregion

        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            if (!this.CanExecute(parameter))
            {
                return false;
            }
            System.Windows.Forms.DialogResult result;
            // Only the dialog result leaves the using block, so the form is disposed before
            // colours are reloaded and subscribers told.
            using (ColorSetForm colorSetForm = new ColorSetForm())
            {
                result = colorSetForm.ShowDialog();
            }
            // Reload runs on every result, including cancel; only OK raises ColorChanged.
            DorteTor.AdvUIControls.Drawing.ColorSet.Load();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.onColorChanged();
            }
            return true;
        }

        /// <summary>
        /// Check can execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>true can be executed, otherwise false</returns>
        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
