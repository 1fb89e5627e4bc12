
namespace DoubleWeighing.Sys
{
    internal class Reprint : ACommand
    {
        /// <summary>
        /// Methode zum Ausführen implementieren
        /// </summary>
        /// <param name="parameter">Ein Objekt mit beschreibenden Infos (Form, Abschnitt, Taste etc)</param>
        /// <returns></returns>
        public override object Execute(object parameter)
        {
            // The result of RePrint is passed back; false only when the command cannot execute.
            if (CanExecute(parameter))
                return Logic.Printer.Instance.RePrint();
            return false;
        }
    }
}
